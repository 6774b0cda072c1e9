using System.ComponentModel;

namespace LORVINOR.DTO
{
    public partial class MapboxPlace : INotifyPropertyChanged
    {
        string _entryText;
        bool? _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// What an address entry shows of the place: its name, until the entry changes it.
        /// </summary>
        public string EntryText
        {
            get => _entryText ?? Name;
            set => _entryText = value;
        }

        /// <summary>
        /// Whether the place is the one chosen among the suggestions; nothing until it is marked.
        /// </summary>
        public bool? IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        /// <summary>
        /// The place's name as a suggestion shows it.
        /// </summary>
        public ObservableLabel LocationNameFormatted => field ??= new ObservableLabel { Text = Name };

        public string City { get; set; }

        public string PostCode { get; set; }

        /// <summary>
        /// The state's code (two letters).
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Tells those who show the place that all of it may have changed.
        /// </summary>
        public void NotifyOfPropertyChange() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
    }

    /// <summary>
    /// A text that tells when it changes.
    /// </summary>
    public class ObservableLabel : INotifyPropertyChanged
    {
        string _text;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
            }
        }
    }
}
