/*
 * Handles club-tour links by asking a fresh schedule-tour view model whether a tour action exists;
 * without one the link is declined.
 */
using LORVINOR.Core;
using BradeNor.Interfaces;
using BradeNor.Views;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BradeNor.Extensions;
using BradeNor.ViewModels;

namespace LORVINOR.Forms
{
	public class ClubTourLinkHandler : BaseLinkHandler
	{
		public override IntentTypes Type { [MethodImpl(MethodImplOptions.NoInlining)] get => IntentTypes.ClubTour; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Task<bool> OnHandleLink(LinkIntent data)
		{
			if (data.IsClubTourIntent)
			{
				var scheduleTourVM = new ScheduleATourViewModel();
				var action = scheduleTourVM.GetScheduleClubTourAction();

				if (action != null)
				{
					// With the tour button disabled the user gets the configured error alert
					// instead of navigation, yet the link still counts as handled.
					if (!scheduleTourVM.GetScheduleTourButtonEnabled())
					{
						//display message explaining the tour isn't available
						DisplayMessages.ShowGenericAlertPopup(scheduleTourVM.ScheduleConfig.ErrorTitle, scheduleTourVM.ScheduleConfig.ErrorMessage, "Ok");
					}
					else
					{
						MainThread.BeginInvokeOnMainThread(async () =>
						{
        					// The link's URL is passed on to the sign-in page pushed onto the
        					// current stack.
        					await PFAppState.PushOnCurrent(new SignInPage(data.Url));
						});
					}

					return Task.FromResult(true);
				}
			}

			return Task.FromResult(false);
		}
	}
}
