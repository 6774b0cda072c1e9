/*
 * Exposes three bindable text values and three commands. Each text setter compares with ordinal
 * string equality and raises change notification only when the value differs. The commands are
 * get-only, so they can only be given a value from a constructor or initializer of this class.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.MyJourney
{ 
 public partial class DXMyJourneyAboutMeSectionViewModelBase : ViewModelBase
    {
        private string _motivationValue;
        private string _targetValue;
        private string _profileValue;

        public string MotivationValue { get => _motivationValue; set { if (_motivationValue != value) { _motivationValue = value; OnPropertyChanged(); } } }
        public string TargetValue { get => _targetValue; set { if (_targetValue != value) { _targetValue = value; OnPropertyChanged(); } } }
        public string ProfileValue { get => _profileValue; set { if (_profileValue != value) { _profileValue = value; OnPropertyChanged(); } } }

        public ICommand MotivationCommand { get; }
        public ICommand TargetCommand { get; }
        public ICommand ProfileCommand { get; }
    }
}
