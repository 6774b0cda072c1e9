/*
 * Debug view model that replays two success screens by handing AnimationQueuer closures, each of
 * which navigates to a success route.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class AnimationsTestViewModel : ViewModelBase
	{
		public ICommand UpgradeSuccessfulDebugPageCommand { get; }
		public ICommand OpenLinkMembershipSuccessPageCommand { get; }
		public ICommand OpenDashboardPrepayCommand { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		async Task QueueSuccessAnimations()
		{
			AnimationQueuer.QueueAnimation(async () =>
			{
				await App.NavigateToAsync("UpgradeSuccessfulDebug");
				// Keeps this closure's task pending for two seconds after the page opens, before
				// the closure completes.
				await Task.Delay(2000);
			});

			AnimationQueuer.QueueAnimation(async () =>
			{
				await App.NavigateToAsync("LinkMembershipSuccess");
				await Task.Delay(2000);
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		Task OpenDashboardPrepay()
		{
			return Task.CompletedTask;
		}
	}
}
