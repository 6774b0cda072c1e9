/*
 * Shows activity dashboard summaries for a week, month or year tab. Dashboard data is loaded in
 * the background when the page appears, and SelectTabCommand picks one of the loaded models as
 * CurrentDashboardModel by position in the list.
 */
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Forms;
using PF.Models.DTO.PFX.MobileService;
using HistoryOrDashboard = PF.Models.DTO.PFX.MobileService.BffJourneysCellItem.HistoryOrDashboard;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;


namespace BradeNor.DX.Activity.ViewModels
{
    public partial class MyActivityDashboardViewModel : ViewModelBase
	{
		#region Enums
		/// <summary>
		/// Values 0, 1 and 2 match the list positions that SwitchTab reads and the integers
		/// SelectTabCommand receives.
		/// </summary>
		public enum MyActivitiesTab
		{
			[EnumHelper(StringResourceId = nameof(AppResources.WeekText))]
			Week = 0,
			[EnumHelper(StringResourceId = nameof(AppResources.MonthText))]
			Month,
			[EnumHelper(StringResourceId = nameof(AppResources.YearText))]
			Year
		}
		#endregion Enums

		#region Properties
		private ActivityDashboardModel _currentDashboardModel;

		private readonly Dictionary<MyActivitiesTab, string> _headers = new();

		private List<ActivityDashboardModel> _periodicalDataList;
		public List<ActivityDashboardModel> DashboardModels
		{
			get => _periodicalDataList;
			set => SetProperty(ref _periodicalDataList, value);
		}

        public ActivityDashboardModel CurrentDashboardModel
		{
			get => _currentDashboardModel;
			private set => SetProperty(ref _currentDashboardModel, value);
		}

		public ICommand SelectTabCommand { get; private set; }
		#endregion Properties

		public MyActivityDashboardViewModel()
		{
			// Fills _headers with localized tab titles taken from each value's string resource
			// attribute.
			EnumHelper.ApplyLocalizationForItems(_headers, new[] {
				MyActivitiesTab.Week,
				MyActivitiesTab.Month,
				MyActivitiesTab.Year
			});

			// The integer parameter is cast straight to the enum, so 0, 1 and 2 select Week, Month
			// and Year.
			SelectTabCommand = new RelayCommand<int>(tab => SwitchTab((MyActivitiesTab)tab));
		}

		private void SwitchTab(MyActivitiesTab newTab)
		{
			// Before data has loaded, a tab switch does nothing and the current model is kept.
			// Year needs at least three entries in the list.
			if (_periodicalDataList == null || !_periodicalDataList.Any())
				return;
            switch (newTab)
			{
				case MyActivitiesTab.Week:
					CurrentDashboardModel = _periodicalDataList[0];
					break;
				case MyActivitiesTab.Month:
					CurrentDashboardModel = _periodicalDataList[1];
					break;
				case MyActivitiesTab.Year:
					CurrentDashboardModel = _periodicalDataList[2];
					break;
			}
		}

        public override void PageAppearing()
        {
            // The task is discarded, so the page does not wait for the dashboard to load.
            _ = Task.Run(async () =>
            {
                await _sleepModel.GetDashboardAsync();
                PeriodicalDataListFromSleepDashboard();
            });
        }
    }
}
