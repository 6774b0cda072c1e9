/*
 * Builds the recent-activity history list shown on the activity page. When the page appears, it
 * fetches several months of history in the background, keeps the most recent groups that have
 * activities, and flattens each into a monthly summary row followed by its activity rows. Groups
 * without a summary get one fetched per month, and connected journeys get their details fetched
 * per activity. The finished collection replaces RecentItems in one assignment.
 */
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.ActivityHistory;
using PF.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using HistoryOrDashboard = PF.Models.DTO.PFX.MobileService.BffJourneysCellItem.HistoryOrDashboard;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;

namespace BradeNor.DX.Activity.ViewModels
{
	public partial class MyActivityHistoryViewModel : ViewModelBase
	{
		private readonly IPFX _pfxService;
		private readonly IUserManager _userManager;
		#region Constants
		/// <summary>
		/// MONTH_COUNT sets how many months of history are requested; ACTIVITIES_COUNT caps the
		/// activities kept per month group.
		/// </summary>
		private const int MONTH_COUNT = 5;
		private const int ACTIVITIES_COUNT = 5;
		#endregion

		#region Properties
		private SmartObservableCollection<DXMyJourneyHistoryItemBase> _recentItems;
		public SmartObservableCollection<DXMyJourneyHistoryItemBase> RecentItems
		{
			get => _recentItems;
			set => SetProperty(ref _recentItems, value);
		}

		public ICommand ShowHistoryCommand { get; private set; }
		public ICommand OpenCommand { get; private set; }
		#endregion Properties

		public override void PageAppearing()
		{
            _ = Task.Run(async () =>
            {
                var response = await _pfxService.GetHistoryAsync(_userManager.AccountSecret, MONTH_COUNT);
                // A failed history request leaves RecentItems as it was.
                if (!response.Success)
                {
                    return;
                }

                // Groups with at least one activity are ordered by their newest non-rest-day
                // timestamp, newest first. Five are kept, and each is trimmed to ACTIVITIES_COUNT
                // activities.
                List<BffBaseHistory> orderedGroups = response.Data
                    .Where(group => group.CountActivities > 0)
                    .OrderByDescending(group => group.Activities
                        .Where(a => !a.IsRestDay).Max(x => x.Timestamp))
                    .Take(5)
                    .Select(g => g.ReorderAndLimitActivities(ACTIVITIES_COUNT))
                    .ToList();

                // Rows go into a fresh collection so the view sees a single replacement rather
                // than row-by-row changes.
                var items = new SmartObservableCollection<DXMyJourneyHistoryItemBase>();

                // getting month group with statistic
                foreach (var historyGroup in orderedGroups)
                {
                    // Groups that already carry a summary keep it; the report is not requested again.
                    if (historyGroup.BffHistorySummary == null)
                    {
                        // An empty summary is set first, so a failed report request still leaves a
                        // non-null summary.
                        historyGroup.BffHistorySummary = new BffHistorySummary();
                        var summary = _pfxService.GetMonthJourneyReport(_userManager.AccountSecret, historyGroup.Month, historyGroup.Year);
                        if (summary.Success)
                        {

                            historyGroup.BffHistorySummary = summary.Data;
                        }
                    }

                    // Each month adds a summary row, then its activity rows directly after it.
                    items.Add(new DxMonthlyHistoryItem(historyGroup, HistoryOrDashboard.History));

                    if (historyGroup.Activities != null && historyGroup.CountActivities > 0)
                    {
                        var itemModels = new SmartObservableCollection<DXRecentActivityItemNew>();

                        foreach (var activity in historyGroup.Activities)
                        {
                            if (activity.JourneyCellType == JourneyCellType.ConnectedJourney)
                            {
                                //Connected Journey
                                var activityDetails = _pfxService.GetBffActivityHistory(_userManager.AccountSecret, activity.Id);
                                // A failed details request adds no row.
                                if (!activityDetails.Success)
                                {
                                    continue;
                                }
                                var bffHistoryDetails = activityDetails.Data;
                                itemModels.Add(new DXRecentActivityItemNew(bffHistoryDetails));
                                continue;
                            }
                            else
                            {
                                // The user's categories are requested again for each non-connected
                                // activity; an unknown category falls back to the Recovery text
                                // and a fixed gray color.
                                var category = _pfxService.GetUserCategories().FirstOrDefault(a => a.Id == activity.CategoryId);
                                var categoryDescription = category?.Description ?? AppResources.Recovery;
                                var categoryColor = category?.Color ?? "#979797";

                                itemModels.Add(new DXRecentActivityItemNew(activity.Id, activity.Source, activity.Name, activity.Timestamp, activity.Calories, activity.SourceKey, categoryDescription, categoryColor));
                            }
                        }

                        items.AddRange(itemModels);
                    }
                }

                RecentItems = items;
            });
        }
    }
}
