/*
 * Presents a filter chip to its layout. GroupType, FilterValue and Title forward to other members
 * of the chip, the icon loads from the Icon file name, and IsChecked raises a change notice on
 * every set.
 */
namespace LORVINOR.Forms
{
    public partial class HugeFilterChipViewModel
    {
        bool _isChecked;

        public GroupType GroupType => FiltersGroupType;

        /// <summary>
        /// The chip's name in the filter, by which the picks are kept.
        /// </summary>
        public string KeyTagValue { get; set; }

        public string FilterValue => KeyTagValue;

        public string Title => DisplayName;

        public FilterChipsGroupType GroupLayoutType { get; set; }

        /// <summary>
        /// Gives no image when Icon is null or empty, and makes a new ImageSource on every read.
        /// </summary>
        public ImageSource IconSource => string.IsNullOrEmpty(Icon) ? null : ImageSource.FromFile(Icon);

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // Raises the notice even when the value has not changed.
                _isChecked = value;
                OnPropertyChanged();
            }
        }
    }
}
