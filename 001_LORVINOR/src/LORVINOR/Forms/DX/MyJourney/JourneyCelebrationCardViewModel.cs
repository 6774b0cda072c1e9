/*
 * Backs a card with a title, a message, an animation flag and a command supplied by the caller.
 * The text getters pass the stored value through GetLocalizedString on every read.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class JourneyCelebrationCardViewModel : NotifyPropertyChanged
    {
        private string _title;
        private string _message;
        private bool _showAnimation;

        public JourneyCelebrationCardViewModel(ICommand command)
        {
            Command = command;
        }

        /// <summary>
        /// The change check compares raw stored values rather than localized text, so a value that
        /// localizes the same but differs as stored still notifies.
        /// </summary>
        public string TitleText { get => GetLocalizedString(_title); set { if (_title != value) { _title = value; OnPropertyChanged(); } } }

        public string MessageText { get => GetLocalizedString(_message); set { if (_message != value) { _message = value; OnPropertyChanged(); } } }

        public bool ShowAnimation { set { if (_showAnimation != value) { _showAnimation = value; OnPropertyChanged(); } } }

        /// <summary>
        /// Set once from the constructor argument; the private setter keeps callers from replacing
        /// it.
        /// </summary>
        public ICommand Command { get; private set; }
    }
}
