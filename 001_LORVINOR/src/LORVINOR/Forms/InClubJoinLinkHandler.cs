/*
 * Handles in-club-join links the way choose-club links are handled: a signed-in user with a
 * numeric region, onboarding not frozen and a ready router starts the in-club-join flow for that
 * region, while a signed-out user is deferred and sent to sign in.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Extensions;
using LORVINOR.Core.Services;

namespace LORVINOR.Forms
{
	public class InClubJoinLinkHandler : BaseLinkHandler
	{
		readonly IUserManager _userManager;
		readonly IOnboardRouter _onboardRouter;
		readonly IFeatureAvailability _featureAvailability;

		public InClubJoinLinkHandler() => (_userManager, _onboardRouter, _featureAvailability) = (DependencyContainer.Resolve<IUserManager>(), DependencyContainer.Resolve<IOnboardRouter>(), DependencyContainer.Resolve<IFeatureAvailability>());

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.InClubJoin; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsInClubJoin)
			{
				//get region
				var regionStr = data.GetPardotQueryValue(LinkQueryReferences.Region);
				if (Current.UserManager != null)
				{
					if (!string.IsNullOrEmpty(regionStr)
						&& int.TryParse(regionStr, out int regionVal)
						&& Current.UserManager.IsLoggedIn
						&& !_featureAvailability.IsFeatureFreezed(ConfigSettingsConstants.OnboardingEnabled)
						&& _onboardRouter.IsApplicableToStart)
					{
						MainThread.BeginInvokeOnMainThread(async () =>
						{
							PFLog.Debug($"Present In Club Join Modal Page from deeplink");

							await Task.Delay(1000);

							await NavigationService.DismissModals();
							xLoader.Hide();
							await Task.Delay(1000);

							await _onboardRouter.StartInClubJoin(NavigationService, _userManager, regionVal);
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
				else
				{
					// Without a user manager the link is deferred and still reported as handled.
					DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
					return Task.FromResult(true);
				}
			}

			return Task.FromResult(false);
		}
	}
}
