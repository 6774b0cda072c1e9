/*
 * Turns an app-store deep link into an https URL and hands it to the device service, which is
 * resolved on first use and cached. "pf:" is stripped, and "X.appstore/Y" is rewritten as "X:Y".
 * The result is lowercased and gets DEEPLINK_PARAM plus the parsed deeplink appended.
 */
using LORVINOR.Core;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
  public class OpenAppStoreLinkHandler : BaseLinkHandler
  {
    private IDeviceService _deviceService;

    public override IntentTypes Type => IntentTypes.OpenAppStore;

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

      // Remove the 'pf:' part
      string url = data.ToString().Replace("pf:", "");

      string sanitized = "";
      Regex appStoreRegex = new Regex(@"(?<PreAppStore>.*)\.appstore\/(?<AppStoreUrl>.*)");

      if (appStoreRegex.IsMatch(url))
      {
        Match m = appStoreRegex.Match(url);
        sanitized = m.Groups["PreAppStore"] +
                      ":" + m.Groups["AppStoreUrl"];
      }
      else
      {
        sanitized = url; // If we can't find the .appstore part we can try a normal deep link
      }

      // The whole string is lowercased, including the path taken from the link.
      sanitized = sanitized.ToLower();
      string deepLink = "https://" + sanitized + BaseLinkHandler.DEEPLINK_PARAM + BradeNor.Settings.ParsedDeeplink;
      // The LaunchUri result is not checked, so true is returned whether or not anything opened.
      await _deviceService.LaunchUri(deepLink);

      return true;
    }
  }
}
