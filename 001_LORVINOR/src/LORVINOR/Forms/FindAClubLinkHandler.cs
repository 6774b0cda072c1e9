/*
 * Handles find-a-club links by starting the onboarding find-a-club flow, with no region, on the
 * main thread after modals close and the loader hides.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Extensions;
using LORVINOR.Core.Services;

namespace LORVINOR.Forms
{
	public class FindAClubLinkHandler : BaseLinkHandler
	{
		IOnboardRouter _onboardRouter;
		IUserManager _userManager;

		public FindAClubLinkHandler() => (_onboardRouter, _userManager) = (DependencyContainer.Resolve<IOnboardRouter>(), DependencyContainer.Resolve<IUserManager>());

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.FindAClub; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsFindAClubIntent)
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					// Links from a push wait an extra 1000 ms, so the flow starts at least 2000 ms
					// after scheduling instead of 1000 ms.
					if (data.IsFromPush)
					{
						await Task.Delay(1000); //give some time for home to present
					}

					await NavigationService.DismissModals();
					xLoader.Hide();
					await Task.Delay(1000);

					await _onboardRouter.StartFindAClub(NavigationService, _userManager);
				});

				// Returned before the queued flow completes.
				return Task.FromResult(true);
			}

			return Task.FromResult(false);
		}
	}
}
