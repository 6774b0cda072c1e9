/*
 * Handles guest-invitation links: for a signed-in user it schedules a delayed clean-up of modals
 * on the main thread and may open the guest info popup, otherwise it hands the link to the
 * deferred pipeline.
 */
using LORVINOR.Core;
using BradeNor;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Extensions;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms
{
	public partial class BCGInvitationLinkHandler : BaseLinkHandler
	{
		readonly IUserManager _userManager;
		readonly IBlackCardGuestManager _bcgManager;

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.BlackCardGuestInvitation; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsBlackCardGuestInvitation
				&& Current.UserManager != null
				&& Current.UserManager.IsLoggedIn)
			{

				// The async lambda isn't awaited, so true is returned before any delayed step
				// runs; the delays add up to 3000 ms before the home check and 4000 ms before the
				// popup.
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					await Task.Delay(1500);
					await NavigationService.DismissModals();
					xLoader.Hide();
					await Task.Delay(500);
					await NavigationService.DismissModals();
					await Task.Delay(1000);

					// either on root or already letting it navigate home because it was the first thing on launch, just go home
					if (NavigationService.IsOnHome())
					{
						await Task.Delay(1000);

						if (_userManager.CurrentUser.IsBlackCardMember(false))
						{
							_bcgManager.OpenBCGInfoPopup();
						}
					}
				});

				return Task.FromResult(true);
			}
			else if (data.IsBlackCardGuestInvitation)
			{
				DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
				return Task.FromResult(true);
			}
			else
			{
				return Task.FromResult(false);
			}
		}
	}
}
