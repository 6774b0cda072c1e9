using System.Collections.ObjectModel;
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial class GroupedMenuItemViewModel
{
    private ICommand _groupedMenuExpandCommand;

    public ObservableCollection<MenuItemViewModel> MenuItems { get; } = new();

    public ICommand GroupedMenuExpandCommand => _groupedMenuExpandCommand ??= new Command(() => IsExpanded = !IsExpanded);

    /// <summary>
    /// The section of a menu group: its title, type and image, and an item for each entry whose
    /// activity rule allows it; an entry that is not active stays in the section, locked.
    /// </summary>
    public static GroupedMenuItemViewModel From(MenuGroup group)
    {
        var section = new GroupedMenuItemViewModel(group.Title, group.GroupType, group.Image);
        foreach (var item in group)
        {
            section.Add(item.Text, item.LinkAction, item.NotificationsAmount?.Invoke() ?? 0, item.ExternalLinkIconVisible?.Invoke() ?? false);
            section.MenuItems[^1].IsLocked = item.IsActive?.Invoke() == false;
        }
        return section;
    }

    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new();
}
