/*
 * Handles contact-club links: on the main thread it closes modals, shows a loader while nearby
 * clubs are fetched, then picks a page from the result count and the user's primary club.
 */
using LORVINOR.Core;
using LORVINOR.Core.Models;
using LORVINOR.Core.Services;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
	public class ContactClubLinkHandler : BaseLinkHandler
	{
		/// <summary>
		/// Filled lazily from Current.UserManager on first need and kept for later links.
		/// </summary>
		IUserManager _userManager;
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.ContactClub; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsContactClubIntent)
			{
				MainThread.BeginInvokeOnMainThread(async () =>
				{
					await NavigationService.DismissModals();
					var toaster = xLoader.Show();
					toaster.SetText("Finding Nearby Clubs...");

					var clubService = new ClubConnectService();
					var clubs = await clubService.GetNearbyClubs(AuthService);
					xLoader.Hide();

					if (clubs.HasResults)
					{
						// A single nearby club skips the chooser and opens lead creation for that
						// club directly.
						if (clubs.Results.Count == 1)
						{
							await NavigationService.PushOnCurrent(new LeadCreationViewModel { Club = clubs.Results[0] });
							return;
						}

						if (_userManager == null)
						{
							_userManager = Current.UserManager;
						}

						if (_userManager != null)
						{
							var primaryClub = _userManager.GetPrimaryClub();
							
							var otherClubs = new List<Club>();
							// Removes the primary club from the list; e.g. results A, B, C with
							// primary B leave A and C, and a null primary club removes nothing.
							foreach (var nearbyClub in clubs.Results)
							{
								if (primaryClub != null && nearbyClub.Id == primaryClub.Id)
								{
									continue;
								}

								otherClubs.Add(nearbyClub);
							}
							
							await NavigationService.PushOnCurrent(new ContactClubSelectionPage(otherClubs, true, primaryClub));
							return;
						}

						await NavigationService.PushOnCurrent(new ContactClubSelectionPage(clubs.Results, false));
						return;
					}

					// No results lead to lead creation with no club chosen.
					await NavigationService.PushOnCurrent(new LeadCreationViewModel());
				});

				return Task.FromResult(true);
			}
			return Task.FromResult(false);
		}
	}
}
