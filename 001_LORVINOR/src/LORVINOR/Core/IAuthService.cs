namespace LORVINOR.Core
{
    /// <summary>
    /// The member's authentication with the backend.
    /// </summary>
    public interface IAuthService
    {
    }
}
