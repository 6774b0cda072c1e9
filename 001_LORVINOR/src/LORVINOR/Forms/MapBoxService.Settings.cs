using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public partial class MapBoxService
{
    /// <summary>
    /// Where the geocoding web API answers: the MapboxApiBaseUri setting, else the member backend,
    /// which answers it too.
    /// </summary>
    static string MapboxApiBaseUri => PFConfigurationManager.GetAppSetting("MapboxApiBaseUri") ?? PFConfigurationManager.GetAppSetting("ApiServerBaseUri");

    /// <summary>
    /// The app's key of the geocoding web API: the MapboxAccessToken setting.
    /// </summary>
    static string Token => PFConfigurationManager.GetAppSetting("MapboxAccessToken");

    /// <summary>
    /// Ties the autofill requests of one app session together.
    /// </summary>
    static readonly string MapboxSessionToken = Guid.NewGuid().ToString();
}
