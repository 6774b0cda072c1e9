/*
 * Handles link-member links: with a member id in the query and a primary club set, it closes
 * modals and presents the link-member screen modally inside a settings navigation page; without a
 * primary club it shows an alert instead.
 */
using LORVINOR.Core;
using LORVINOR.Core.Models;
using LORVINOR.Core.Services;
using BradeNor.Views;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public class LinkMemberLinkHandler : BaseLinkHandler
	{
        /// <summary>
        /// Taken from Current.UserManager on first use and kept for later links.
        /// </summary>
        IUserManager _userManager;

		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.LinkMember; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsLinkMember)
			{
				var memberId = data.GetPardotQueryValue(LinkQueryReferences.MemberId);

				if (!string.IsNullOrWhiteSpace(memberId))
				{
					if (_userManager == null)
					{
						_userManager = Current.UserManager;
					}

					if(_userManager != null)
					{
						var club = _userManager.GetPrimaryClub();
						if (club != null)
						{
							MainThread.BeginInvokeOnMainThread(async () =>
                            {
								await NavigationService.DismissModals();
								var primaryClubPage = new LinkMemberViewController(club, memberId);

								var navigationPage = new SettingsNavigationPage(primaryClubPage);

							    // Awaits the current navigation first, then awaits the animated
							    // modal presentation on it.
							    await(await NavigationService.CurrentNavigation).PresentModalAsync(navigationPage, true);
							});

							// True here; a missing member id, user manager or primary club all end
							// in false, even after the alert is shown.
							return Task.FromResult(true);
						}
						else
						{
							MainThread.BeginInvokeOnMainThread(async () =>
								await NavigationService.DismissModals(false));

							DisplayMessages.ShowGenericAlertPopup(
								"No Primary Club Set", 
								"Unable to link this membership to your account unless you first choose a home club. Please visit the profile section then return to this letter.",
								 "Ok");
						}
					}
				}
			}

			return Task.FromResult(false);
		}
	}
}
