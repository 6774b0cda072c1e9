/*
 * Workouts section for signed-out users, filled from the built-in DefaultsRoutines list instead of
 * a service. RefreshData loads that list the first time, or whenever RecommendedWorkouts is null
 * or empty. After that it re-links each tile's RealmRecord by Id and refreshes the tile.
 */
using System.Linq;
using LORVINOR.Core;
using LORVINOR.Models;
using static LORVINOR.Core.ApplicationConstants.Values;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;
using LORVINOR.Core.Utils;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutsSectionViewModelUnauth : DXWorkoutsSectionViewModelBase
    {
        private readonly IAppConfiguration _appConfiguration;

        private void LoadData()
        {
            RecommendedWorkouts = DefaultsRoutines.ToList();
            UpdateWorkouts(RecommendedWorkouts);
            // Show-all is switched on whenever the defaults are loaded.
            IsShowAllButtonEnabled = true;
        }

        public override void RefreshData()
        {
            if (RecommendedWorkouts == null || RecommendedWorkouts.Count == 0)
            {
                LoadData();
            }
            else
            {
                foreach (var workout in Workouts)
                {
                    workout.Source.RealmRecord = RecommendedWorkouts.FirstOrDefault(x => x.Id == workout.Id)?.RealmRecord;
                    workout.RefreshData();
                }
            }

            // TopWorkouts is announced on both paths so the view reads it again.
            OnPropertyChanged(nameof(TopWorkouts));
        }
    }
}
