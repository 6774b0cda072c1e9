/*
 * Holds the signed-out workouts and tutorials section view models, which are passed in through
 * write-only setters. Analytics are tracked under the unauthenticated dashboard screen. Page
 * cleanup is forwarded to both sections.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using static LORVINOR.Core.ApplicationConstants.Values;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Sections;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;
using LORVINOR.Core.Utils;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public class DXWorkoutsTutorialsLockedViewModel : ViewModelBase
    {
        private DXWorkoutsSectionViewModelUnauth _workoutsSectionViewModel;

        private DXTutorialsSectionViewModel _tutorialsSectionViewModel;

        public DXWorkoutsSectionViewModelUnauth WorkoutsSectionViewModel { set => _workoutsSectionViewModel = value; }

        public DXTutorialsSectionViewModel TutorialsSectionViewModel { set => _tutorialsSectionViewModel = value; }

        public ICommand GetStartedCommand { get; }

        public override string TrackingScreenName => DashboardUnAuth;

        public override void OnPageCleanup()
        {
            // The null-conditional calls skip any section that was never assigned, so cleanup can
            // run before either setter.
            _workoutsSectionViewModel?.OnPageCleanup();
            _tutorialsSectionViewModel?.OnPageCleanup();
        }
    }
}
