namespace LORVINOR.Core.Services.UserProfile
{
    /// <summary>
    /// The member's profile, as the upgrade's pages read it.
    /// </summary>
    public interface IUserService
    {
    }
}
