namespace LORVINOR.Core
{
    /// <summary>
    /// The signed-in member's account, profile and settings, kept in step with the backend.
    /// </summary>
    public interface IUserManager
    {
        Task RefreshUserSettingDetails();
    }
}
