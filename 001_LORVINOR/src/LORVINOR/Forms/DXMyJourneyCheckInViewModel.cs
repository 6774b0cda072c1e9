/*
 * Turns API responses for check-in history and activity summaries into display values for the
 * journey screen. The check-in callback hands the list to the base class and then clears the
 * loading flags. The summary callback gathers daily totals, lets monthly totals override them,
 * builds distance and time lists per sport that stay aligned by index, and formats the overall
 * totals. The year callback wraps the content in a list and defers to AssignSummaryAsync.
 * PageAppearing starts the chart and list assignments in order without waiting for them.
 */
using LORVINOR.Core.BusinessLogic;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using static LORVINOR.Core.BusinessLogic.ActivityHistoryHelper;
using LORVINOR.Core;
using LORVINOR.Forms.DX.MyJourney;

namespace LORVINOR.Forms;

public partial class DXMyJourneyCheckInViewModel : DXMyJourneyCheckInViewModelBase
{
    #region checkin fetch from api

    /// <summary>
    /// Loading indicators stop only after the list has been assigned, so the loaders stay visible
    /// until the content is ready. As an async void method, any exception here cannot reach the
    /// caller.
    /// </summary>
    async void CheckInsHistoryYearFetchCompleted(PFXServicesResponse<LORVINOR.Models.CheckInsHistory> checkIns)
    {
        await base.AssignCheckInListAsync(checkIns);
        StopDotLoadingAnimation();
        isCheckInHistoryLoading = false;
        IsCheckInWeekLoading = false;
    }

    #endregion

    async void ActivitySummaryFetchCompleted(PFXServicesResponse<ActivitySummary> activitySummary)
    {
        // These accumulators start at zero, so sections missing from the response show as 0.
        decimal runWalkTotalDistance = 0;
        decimal totalMinutes = 0;
        decimal totalCalories = 0;
        decimal totalWorkout = 0;
        decimal numActivities = 0;


        // A failed or empty response leaves every bound property unchanged.
        if (activitySummary.succeeded && activitySummary.content != null)
        {
            ActivitySummary = activitySummary;
            if (ActivitySummary.content.lastUpdated != null)
                LastUpdated = ActivitySummary.content.lastUpdated;
            if (ActivitySummary.content.daily != null)
            {
                var dailySummary = ActivitySummary.content.daily;
                // Distance is read only from the daily section. The monthly section never sets it.
                if (dailySummary.distance != null)
                    runWalkTotalDistance = (decimal)dailySummary.distance;

                if (dailySummary.minutes != null)
                    totalMinutes = (decimal)dailySummary.minutes;

                if (dailySummary.calories != null)
                    totalCalories = (decimal)dailySummary.calories;

                // Workouts feed both the displayed total and the count that controls visibility.
                if (dailySummary.workouts != null)
                {
                    totalWorkout = (decimal)dailySummary.workouts;
                    numActivities = (decimal)dailySummary.workouts;
                }
            }

            // Non-null monthly values overwrite the daily ones. With daily minutes 30 and monthly
            // minutes 900, totalMinutes is 900. If monthly minutes were null, it would stay 30.
            if (ActivitySummary.content.monthly != null)
            {
                var monthlySummary = ActivitySummary.content.monthly;
                if (monthlySummary.minutes != null)
                    totalMinutes = (decimal)monthlySummary.minutes;

                if (monthlySummary.calories != null)
                    totalCalories = (decimal)monthlySummary.calories;

                if (monthlySummary.workouts != null)
                {
                    totalWorkout = (decimal)monthlySummary.workouts;
                    numActivities = (decimal)monthlySummary.workouts;
                }
            }

            if (ActivitySummary.content.bySport != null)
            {
                var totalTimeSpentStr = new List<string>();
                var totalDistanceStr = new List<string>();
                foreach (var summary in activitySummary.content.bySport)
                {
                    switch (summary.sportType)
                    {
                        // Before the first Run or Walk entry, the daily distance goes in once,
                        // paired with an empty time so the two lists stay index-aligned. Resetting
                        // it to zero stops a second insert. With daily distance 5 and bySport [Run
                        // 3 km 20 min, Walk 2 km 25 min], the distances are formatted 5, 3, 2 and
                        // the times are empty, 20, 25.
                        case "Run":
                            if (!runWalkTotalDistance.Equals(0))
                            {
                                totalDistanceStr.Add(FormatDistance(new Distance(runWalkTotalDistance, "km"))
                                    .ToString());
                                totalTimeSpentStr.Add(string.Empty);
                                runWalkTotalDistance = 0; //Reset total
                            }

                            totalDistanceStr.Add(FormatDistance(new Distance((decimal)summary.distance, "km"))
                                .ToString());
                            totalTimeSpentStr.Add(FormatDisplayTime(new Time((decimal)summary.minutes, "",
                                TimeUnit.Minute)));
                            break;
                        case "Walk":
                            if (!runWalkTotalDistance.Equals(0))
                            {
                                totalDistanceStr.Add(FormatDistance(new Distance(runWalkTotalDistance, "km"))
                                    .ToString());
                                totalTimeSpentStr.Add(string.Empty);
                                runWalkTotalDistance = 0; //Reset total
                            }

                            totalDistanceStr.Add(FormatDistance(new Distance((decimal)summary.distance, "km"))
                                .ToString());
                            totalTimeSpentStr.Add(FormatDisplayTime(new Time((decimal)summary.minutes, "",
                                TimeUnit.Minute)));
                            break;
                        case "Cycle":
                            var cycleSummary = summary;
                            totalDistanceStr.Add(FormatDistance(new Distance((decimal)cycleSummary.distance, "km"))
                                .ToString());
                            totalTimeSpentStr.Add(FormatDisplayTime(new Time((decimal)cycleSummary.minutes, "",
                                TimeUnit.Minute)));
                            break;
                        case "Swim":
                            var swimSummay = summary;
                            totalDistanceStr.Add(FormatDistance(new Distance((decimal)swimSummay.distance, "km"))
                                .ToString());
                            totalTimeSpentStr.Add(FormatDisplayTime(new Time((decimal)swimSummay.minutes, "",
                                TimeUnit.Minute)));
                            break;
                        // For an unknown sport, its name fills the distance slot, which keeps the
                        // lists aligned.
                        default:
                            totalDistanceStr.Add(summary.sportType);
                            totalTimeSpentStr.Add(FormatDisplayTime(new Time((decimal)summary.minutes, "",
                                TimeUnit.Minute)));
                            break;
                    }
                }

                // Both lists are assigned whenever bySport is present, even when they are empty.
                if (totalDistanceStr.Count >= 0) WorkoutDistances = totalDistanceStr;
                if (totalTimeSpentStr.Count >= 0) TimeSpentWorkouts = totalTimeSpentStr;
            }

            // The first part of the formatted time is used as hours and the second as minutes. The
            // "{0:0.0}" format has no effect on strings, so both parts go in unchanged. A value of
            // "2:05" gives "2 hrs 05mins", and an hours part of "1" gives "hr".
            var totalTimeSpentArray = FormatDisplayTime(new Time(totalMinutes, "", TimeUnit.Minute)).Split(':');
            string workoutTotalTime = string.Concat(string.Format("{0:0.0}", totalTimeSpentArray[0]), " ",
                totalTimeSpentArray[0] == "1" ? "hr" : "hrs", " ",
                string.Format("{0:0.0}", totalTimeSpentArray[1]), "mins");

            // Localized captions for the two totals, each passed with its formatted value to
            // SplitSuffix to fill a text and unit pair.
            var wt = BradeNor.Resources.LocalizationResourceManager.Instance.GetString("WkTab_TotalWorkoutTime_Text");
            var tt = BradeNor.Resources.LocalizationResourceManager.Instance.GetString("WkTab_TotalTime_Text");
            (TotalWorkoutTimeString,TotalWorkoutTimeUnit) = DXMyJourneyHelper.SplitSuffix(wt,FormatDisplayTime(new Time(totalMinutes, "", TimeUnit.Minute)));
            (TotalTimeSpentString,TotalTimeUnit) = DXMyJourneyHelper.SplitSuffix(tt,workoutTotalTime);

            // Decimal ToString uses the current culture.
            TotalWorkouts = totalWorkout.ToString();
            TotalCaloriesBurnedString = totalCalories.ToString() + String.Empty;

            // Visibility depends on the workout count, not on minutes or distance.
            if (numActivities > 0)
                TimeSpentWorkoutVisible = true;
            else
                TimeSpentWorkoutVisible = false;
        }
    }

    /// <summary>
    /// The list is rebuilt on every call, so earlier summaries are dropped. A null response leaves
    /// the list empty but is still passed on.
    /// </summary>
    async void ActivitySummaryYearFetchCompleted(PFXServicesResponse<ActivitySummary> activitySummary)
    {
        ActivitySummaries = new List<ActivitySummary>();
        
        if (activitySummary != null && activitySummary.content != null)
            ActivitySummaries.Add(activitySummary.content);

        //Assign Summary Variables
        await AssignSummaryAsync(activitySummary);
    }

    public override void PageAppearing()
    {
        base.PageAppearing();

        // The chart is assigned before the check-in list. The task is discarded, so appearing does
        // not wait for it and its exceptions go unobserved.
        async Task Local()
        {
            await AssignDateHashChartAsync();
            await AssignDateHashCheckInListAsync();
        }

        _ = Local();
    }
}
