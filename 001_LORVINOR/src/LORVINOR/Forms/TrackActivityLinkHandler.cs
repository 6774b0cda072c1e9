/*
 * Opens the activity tracking screen from a deep link, returning false without navigating when
 * OnlyIfLoggedIn reports true.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
  public class TrackActivityLinkHandler : BaseLinkHandler
  {
    public override IntentTypes Type => IntentTypes.TrackActivity;

    public override async Task<bool> Execute(IConnectionService service, LinkIntent data)
    {
      var navigationService = await service.GetService<INavigationService>();

      if (await OnlyIfLoggedIn(navigationService))
      {
        return false;
      }
      // Once the login check passes, true is returned without waiting on any result from this
      // navigation.
      navigationService.GoTo<BradeNor.DX.Activity.ViewModels.ActivityViewModel>();
      return true;
    }
  }
}
