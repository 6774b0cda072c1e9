/*
 * Handles choose-club links: a signed-in user with a numeric region, onboarding not frozen and an
 * onboard router ready to start gets the find-a-club flow for that region after modals close,
 * while a signed-out user has the link deferred and is sent to sign in. A true result means the
 * link was taken on, not that the flow has finished.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;
using BradeNor;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Extensions;

namespace LORVINOR.Forms
{
	public class ChooseClubLinkHandler : BaseLinkHandler
	{
		readonly IUserManager _userManager;
		readonly IOnboardRouter _onboardRouter;
		readonly IFeatureAvailability _featureAvailability;
		public ChooseClubLinkHandler() => (_userManager, _onboardRouter, _featureAvailability) = (DependencyContainer.Resolve<IUserManager>(), DependencyContainer.Resolve<IOnboardRouter>(), DependencyContainer.Resolve<IFeatureAvailability>());

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.ChooseClub; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsChooseClubIntent
				&& Current.UserManager != null)
			{
				//get region
				var regionStr = data.GetPardotQueryValue(LinkQueryReferences.Region);
				// Every condition must hold for the flow; e.g. region "3" parses to 3, but "abc"
				// fails and, for a signed-in user, falls past the else-if to return false.
				if (!string.IsNullOrEmpty(regionStr)
					&& int.TryParse(regionStr, out int regionVal)
					&& Current.UserManager.IsLoggedIn
					&& !_featureAvailability.IsFeatureFreezed(ConfigSettingsConstants.OnboardingEnabled)
					&& _onboardRouter.IsApplicableToStart)
				{
					MainThread.BeginInvokeOnMainThread(async () =>
					{
						PFLog.Debug($"Present Choose Club Modal Page from deeplink");

						await Task.Delay(1000);

						await NavigationService.DismissModals();
						xLoader.Hide();
						await Task.Delay(1000);

					await _onboardRouter.StartFindAClub(NavigationService, _userManager, regionVal);
					});

					return Task.FromResult(true);
				}
				else if (!Current.UserManager.IsLoggedIn)
				{
					//sign in now
					DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
					_ = PFRouter.ShowSignInController(true);
					return Task.FromResult(true);
				}
			}

			return Task.FromResult(false);
		}
	}
}
