/*
 * Composes the activity dashboard and history view models into one page model. Both child
 * properties must be set before PageAppearing runs.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core.Extensions;
using LORVINOR.Forms;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;

namespace BradeNor.DX.Activity.ViewModels
{
	public partial class MyActivityViewModel : ViewModelBase
	{
		#region Properties
		private MyActivityDashboardViewModel _myActivityDashboard;
		private MyActivityHistoryViewModel _myActivityHistory;

		public MyActivityDashboardViewModel MyActivityDashboard
		{
			get => _myActivityDashboard;
			set => SetProperty(ref _myActivityDashboard, value);
		}
		public MyActivityHistoryViewModel MyActivityHistory
		{
			get => _myActivityHistory;
			set => SetProperty(ref _myActivityHistory, value);
		}
		#endregion

		#region Overrides
		public override void PageAppearing()
		{
			// Starts both children's loading on the thread pool at once; the combined task is
			// discarded, so neither is awaited.
			_ = Task.WhenAll(
				Task.Run(MyActivityDashboard.PageAppearing),
				Task.Run(MyActivityHistory.PageAppearing));
		}
		#endregion

		public ICommand TrackActivityCommand { get; private set; }
	}
}
