/*
 * Holds the display data for one filter chip, including text, icon, images, weight and selection
 * flag. The group type and click command are set from the primary constructor. These are plain
 * auto-properties, so later changes raise no property-changed notification.
 */
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class HugeFilterChipViewModel(GroupType groupType, ICommand filterClickedCommand) : BindableObject
    {
        public string Icon { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
        public GroupType FiltersGroupType{ get; set; } = groupType;
        public ImageSource NotSelectedDescriptionImage { get; set; }
        public ImageSource SelectedDescriptionImage { get; set; }
        public ICommand FilterClickedCommand { get; set; } = filterClickedCommand;
        public int Weight { get; set; }
    }
}
