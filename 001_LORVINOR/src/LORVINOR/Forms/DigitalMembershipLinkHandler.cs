/*
 * Handles digital-membership links: after waiting 2000 ms, closing modals and waiting 1000 ms more
 * on the main thread, it either shows the digital-ID upgrade prompt or presents the membership QR
 * code.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.Upgrade;
using BradeNor.Interfaces;
using BradeNor.ViewModels;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public partial class DigitalMembershipLinkHandler : BaseLinkHandler
	{ 
		readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
		readonly IFeatureAvailability _featureAvailability;
		readonly IUserManager _userManager;

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.DigitalMembership; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsDigitalMembership)
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					await Task.Delay(2000);
					await NavigationService.DismissModals(true);
					await Task.Delay(1000);

					// Users who can't use digital ID get the upgrade popup pushed without waiting
					// for it, and the QR code is skipped.
					if (!_featureAvailability.CanUseDigitalId())
					{
						var popup = await PromptAndUpgradePopupViewModel.CreatePopupFromFeature(UpgradeFeatureEnum.DigitalId, true);
						_= PopupService.PushOntoStack(popup);
						return;
					}

					await _membershipUpgradeHandler.PresentQRCode(UpgradeFeatureEnum.DigitalId, "Deeplink", "DigitalMembership");
				});

				// Returned at once; the queued work finishes later.
				return Task.FromResult(true);
			}

			return Task.FromResult(false);
		}
	}
}
