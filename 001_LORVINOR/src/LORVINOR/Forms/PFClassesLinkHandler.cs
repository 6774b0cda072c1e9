/*
 * For a logged-in user, opens the classes web page. The URL carries the account holder key, a
 * fixed upgrade list id and tracking parameters, prefixed by UAT_DOMAIN or PROD_DOMAIN depending
 * on PFSettings.IsUatEnvironment.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class PFClassesLinkHandler : BaseLinkHandler {

	private IUserManager _userManager;

	public override IntentTypes Type => IntentTypes.PFClasses;

	public override async Task<bool> Execute(IConnectionService service, LinkIntent data) {
		var navigationService = await service.GetService<INavigationService>();
		if (await OnlyIfLoggedIn(navigationService))
		{
			return false;
		}

		// The user manager is fetched again on every run, replacing the field each time.
		_userManager = await service.GetService<IUserManager>();

		var userId = _userManager.CurrentUser.UserData.AccountHolderKey;
		string redirectUrl = $"mobile/pf-classes?userId=" + userId + "&upgradeListId=A7A8413C-5389-43EF-9C8A-BE952D215382&utm_medium=classesbundlecc&utm_source=pfclasses&utm_campaign=classesbundleuniversal";

		navigationService.GoTo<WebPageViewModel>(new WebPageParams()
		{
			PostURL = (PFSettings.IsUatEnvironment ? UAT_DOMAIN : PROD_DOMAIN) + redirectUrl,
			PageTitle = "LORVINOR Classes",
			TopNavVisible = true
		});

		return true;
	}
}
