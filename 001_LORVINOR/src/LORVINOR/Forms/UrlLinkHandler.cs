/*
 * Opens the URL held in a link's URL_PARAM through the device service, which is resolved on the
 * first call and cached in a field.
 */
using LORVINOR.Core;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
  public class UrlLinkHandler : BaseLinkHandler
  {
    private IDeviceService _deviceService;

    public override IntentTypes Type => IntentTypes.Url;

    public override async Task<bool> Execute(IConnectionService service, LinkIntent data)
    {
      var navigationService = await service.GetService<INavigationService>();

      if (await OnlyIfLoggedIn(navigationService))
      {
        return false;
      }

      if (_deviceService == null)
      {
        _deviceService = await service.GetService<IDeviceService>();
      }

      // The LaunchUri result is ignored, so true means only that a launch was attempted.
      await _deviceService.LaunchUri(data.ParamCollection[BaseLinkHandler.URL_PARAM]);
      return true;
    }
  }
}
