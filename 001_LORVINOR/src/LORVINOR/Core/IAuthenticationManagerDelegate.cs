namespace LORVINOR.Core
{
    /// <summary>
    /// Told by the authentication flow when a member signs in or out.
    /// </summary>
    public interface IAuthenticationManagerDelegate
    {
        void OnLoginCompleted(LoginCompletionStatus status);

        void OnLogOut();
    }

    public enum LoginCompletionStatus
    {
        Success,
        Failed,
        Cancelled
    }
}
