using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutsSectionViewModelUnauth
    {
        /// <summary>
        /// The routines a visitor gets: none ship with this build of the app.
        /// </summary>
        static readonly IReadOnlyList<PredefinedRoutine> DefaultsRoutines = [];

        protected List<PredefinedRoutine> RecommendedWorkouts { get; set; }
    }
}
