/*
 * Opens the My Journey tab from a deep link, returning false without navigating when
 * OnlyIfLoggedIn reports true.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class MyJourneyLinkHandler : BaseLinkHandler {
	public override IntentTypes Type => IntentTypes.MyJourney;

	public override async Task<bool> Execute(IConnectionService service, LinkIntent data) {
		var navigationService = await service.GetService<INavigationService>();
		if (await OnlyIfLoggedIn(navigationService))
		{
			return false;
		}

		navigationService.GoTo<BradeNor.Home.ViewModels.MyJourneyTabViewModel>();
		return true;
	}
}
