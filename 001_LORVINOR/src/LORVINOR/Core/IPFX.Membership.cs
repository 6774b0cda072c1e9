namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        IMobileService MobileService { get; }

        PFManager PFManager { get; }
    }

    public partial class PFX
    {
        public IMobileService MobileService => IPlatformApplication.Current.Services.GetRequiredService<IMobileService>();

        public PFManager PFManager { get; } = new();
    }

    /// <summary>
    /// The organization the app serves, as the OrgID setting of appsettings.json names it.
    /// </summary>
    public class PFManager
    {
        public string OrgID => LORVINOR.Utilities.PFConfigurationManager.GetAppSetting(nameof(OrgID));
    }
}
