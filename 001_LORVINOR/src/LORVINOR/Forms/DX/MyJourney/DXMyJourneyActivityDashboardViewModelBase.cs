/*
 * Holds integer counters for a dashboard and two get-only commands. Each counter setter raises
 * change notification only when the value differs.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyActivityDashboardViewModelBase : ViewModelBase
    {
        private int _checkInCount;
        private int _activityCount;
        private int _avgWorkoutMins;

        /// <summary>
        /// Writing the same count again returns without notifying, so repeated identical updates
        /// cause no UI refresh.
        /// </summary>
        public int CheckInCount { get => _checkInCount; set { if (_checkInCount != value) { _checkInCount = value; OnPropertyChanged(); } } }
        public int ActivityCount { set { if (_activityCount != value) { _activityCount = value; OnPropertyChanged(); } } }
        public int AvgWorkoutMins { set { if (_avgWorkoutMins != value) { _avgWorkoutMins = value; OnPropertyChanged(); } } }

        public ICommand TrackActivityCommand { get; }
        public ICommand ShowAllCommand { get; }
    }
}
