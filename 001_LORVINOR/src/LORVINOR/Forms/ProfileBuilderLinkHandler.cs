/*
 * Shows profile builder popups for a logged-in user. The instance Execute refuses to run while the
 * shared Freestyle popup flag is set, sets that flag, and then asks the PFX service for the
 * profile. An existing profile goes straight to the static Execute. Without one, the handler
 * builds a profile and reads it again. If that fails, it opens a Freestyle web page carrying the
 * access token. The static Execute first opens a base popup (home or favourites), then pushes a
 * follow-up popup chosen by the profile's ResponseType onto the PopUpNavigationPage.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using LORVINOR.Services.DX;
using BradeNor.Popup.Debug;
using BradeNor.Utils;

namespace LORVINOR.Forms;

public class ProfileBuilderLinkHandler : FFLinkHandler {
	public override bool Flag => true;

	public override IntentTypes Type => IntentTypes.ProfileBuilder;

	private readonly IUserManager _userManager;
	private readonly IWorkoutsService _workoutsService;
	private readonly IPFX _pfxService;

	private PopupShownHelper _popupShownHelper;

    //The value of NavigateToHomePopUpWellness is the first page we want the desired popups to open
    public async static Task<bool> Execute(IConnectionService service, IProfile profile, LinkParams linkParams = null, bool NavigateToHomePopUpWellness = false) {
		var navigation = await service.GetService<INavigationService>();
		var userManager = await service.GetService<IUserManager>();

		// True opens HomePopupVM with fresh FavoritesPopupParams; false opens FavoritesPopupVM
		// with no parameters.
		if (NavigateToHomePopUpWellness) {
			await navigation.GoTo<HomePopupVM>(new FavoritesPopupParams());
		}
		else { 
			await navigation.GoTo<FavoritesPopupVM>();
		}

        var popNav = await service.GetService<PopUpNavigationPage>();

        // BodyResults, RedirectWithParams and any type not listed push nothing, and every path
        // returns true.
        switch (profile.ResponseType) {
			case ProfileResponseTypes.BodyResults: break;
			case ProfileResponseTypes.BodyResultsCABB:
                // The property pattern is false for null linkParams, so null takes the else
                // branch.
                if (linkParams is { Type: IntentTypes.PopUpExerciseCategories })
                {
                    await popNav.PushAsync(service, linkParams);
                }
                else
                {
					var nav = navigation as UINavigationService;
					var initialPage = nav?.GetInitialPage();
					// If navigation is not a UINavigationService, nav and initialPage are null,
					// the type test fails, and this branch runs.
					if (!(initialPage is Views.DevicesPage))
					{
						var deviceStatesToShowDatePopup = ExternalRedirectHelper.GetDeviceStatesToShowDatePopup();
						var deviceStateType = ExternalRedirectHelper.GetExternalRedirectDeviceStateType();
						// A stored device state outside the date-popup list only saves the link
						// params for the external redirect. No stored state, or a listed one,
						// shows the coach popup instead.
						if (deviceStateType.HasValue && !deviceStatesToShowDatePopup.Contains(deviceStateType.Value))
						{
							ExternalRedirectHelper.SetExternalRedirectLinkParams(linkParams);
						}
						else
						{
							await popNav.PushAsync(service, new FreshCoachPopupParams(ImageAssets.Read("fc_coach_body_results_green.svg")), new FFCoachPopupVM(), new FFCoachPopupPage());
						}
					}
                }
                break;
			case ProfileResponseTypes.FreshCoach:
				await popNav.PushAsync(service, new FreshCoachPopupParams(), new CookingGoalPopupVM(), new CookingGoalPopupPage());
				break;
			case ProfileResponseTypes.BaseCABB_Equipment:
				await popNav.PushAsync(service, ProfileResponseTypes.BaseCABB_Equipment, new EquipmentPopupVM(), new EquipmentPage());
				break;
			case ProfileResponseTypes.ProfileBuilder_WholeBody:
				await popNav.PushAsync(service, ProfileResponseTypes.ProfileBuilder_WholeBody, new PopupVM("", "", string.Empty), new PBPopup());
				break;
			case ProfileResponseTypes.FreestyleBuilding:
				await popNav.PushAsync(service, new FreestyleBuildingParams(userManager), new FreestyleBuildingPopupVM(), new FreestyleBuildingPopupPage());
				break;
			case ProfileResponseTypes.PFLocationBuilder:
				await popNav.PushAsync(service, ProfileResponseTypes.PFLocationBuilder, new PopupVM("", "", string.Empty), new PBPopup());
				break;
			case ProfileResponseTypes.BaseCABB_Activities:
				await popNav.PushAsync(service, ProfileResponseTypes.BaseCABB_Activities, new BodyFocusPopupVM(), new BodyFocusPopupPage());
				break;
			case ProfileResponseTypes.RedirectWithParams:
				return true;
		}
		return true;
	}

	public override async Task<bool> Execute(IConnectionService service, LinkIntent intent) {
		var navigation = await service.GetService<INavigationService>();
		// The flag blocks a second run, and it is set before the profile fetch so a link arriving
		// during the await is also rejected.
		if (await OnlyIfLoggedIn(navigation) || _popupShownHelper.IsFreestylePopupVisibile) {
			return false;
		}
		_popupShownHelper.IsFreestylePopupVisibile = true;
		await _pfxService.GetProfile();
		var profile = _userManager.GetLatestProfile();

		// No link params are passed here, so a BodyResultsCABB profile always takes the device and
		// coach branch.
		if (profile != null) return await Execute(service, profile);
		var success = await _workoutsService.BuildProfile();
		profile = _userManager.GetLatestProfile();

		if (!success || profile == null) {
			string redirectUrl;
			var isFreestyleEnabled = _userManager.CurrentUser.FSUser;
			string url = PFSettings.MOBILE_FREESTYLE_SEGMENT;
			// Any FSUser value other than true switches to the user's default builder link.
			if (isFreestyleEnabled != true) {
				url = PFSettings.FreestyleBuilderDefaultLink(_userManager.CurrentUser);
			}

			var accessToken = PFSettings.TokenManager.AccessToken;
			// For example, url "seg" with token "t" gives "seg?accessToken=t".
			redirectUrl = $"{url}?accessToken={accessToken}";

			await navigation.GoTo<WebVM>(new WebPageParams() {
				PostURL = redirectUrl,
				PageTitle = "Freestyle",
				TopNavVisible = true,
				HidePFLogo = true
			});
			
			return true;
		}

		// The intent's Params are passed on, so a PopUpExerciseCategories link can be pushed as a
		// popup.
		return await Execute(service, profile, intent.Params);
	}
}
