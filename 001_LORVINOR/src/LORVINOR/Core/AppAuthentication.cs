using LORVINOR.Core.Interfaces;

namespace LORVINOR.Core
{
    /// <summary>
    /// A member is signed in while their credentials are kept on the device.
    /// </summary>
    public class AppAuthentication : IAppAuthentication
    {
        public bool IsUserAuthenticated => !string.IsNullOrEmpty(CredsManager.LoadAccessToken());
    }
}
