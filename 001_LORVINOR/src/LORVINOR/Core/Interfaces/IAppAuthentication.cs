namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Whether a member is signed in on this device.
    /// </summary>
    public interface IAppAuthentication
    {
        bool IsUserAuthenticated { get; }
    }
}
