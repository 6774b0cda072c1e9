/*
 * Workout service contract: personal and lateral collections, the full list with an optional
 * forced refresh, filtering predefined routines by a map from group type to chosen values, new
 * labels per training type, a profile builder reminder check, and a check for changed workouts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using static LORVINOR.Forms.DX.Workouts.IWorkoutsService;

namespace LORVINOR.Forms.DX.Workouts
{
    public partial interface IWorkoutsService
    {
        #region Constants

        /// <summary>
        /// Caps the dashboard at 6 workouts, going by the constant's name.
        /// </summary>
        public const int MAX_WORKOUT_COUNT_ON_DASHBOARD = 6;
        public const int NEW_WORKOUT_DURATION = 28;

        #endregion

        Task<HugeWorkoutCollection> GetWorkoutsForYou();


        bool ShouldShowProfileBuilderReminder(bool checkLastShownAt);


        string GetNewLabelText(TrainingType type, WorkoutCollectionDisplayType displayType = WorkoutCollectionDisplayType.TrainingType);

        Task<HugeWorkouts> GetAllWorkouts(bool forceRefresh);

        Task<HugeWorkoutCollection> GetLateral(string lateralId);

        List<PredefinedRoutine> Filter(WorkoutFilterBehaviour filterBehaviour,
            List<PredefinedRoutine> allRoutines,
            Dictionary<GroupType, List<string>> filters);

        Task CheckIfWorkoutsChanged();
    }
}
