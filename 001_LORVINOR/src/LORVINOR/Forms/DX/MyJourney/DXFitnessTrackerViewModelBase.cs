/*
 * Holds a bindable connection flag that notifies only on a real change, plus a command that only
 * derived classes can assign.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXFitnessTrackerViewModelBase : ViewModelBase
    {
        private bool _isConnected;
        public bool IsConnected { get => _isConnected; set { if (_isConnected != value) { _isConnected = value; OnPropertyChanged(); } } }

        public ICommand Command { get; protected set; }
    }
}
