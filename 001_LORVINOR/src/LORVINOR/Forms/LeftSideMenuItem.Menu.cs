using System.Collections.ObjectModel;
using System.Windows.Input;

namespace LORVINOR.Forms;

/// <summary>
/// A side menu item that expands to show its entries: the commands its arrows, row and title run,
/// its arrow images and its entries.
/// </summary>
public partial class LeftSideMenuItem
{
    public ICommand ArrowDownCommand { get; set; }

    public ICommand ArrowUpCommand { get; set; }

    public ICommand TapCommand { get; set; }

    public ICommand ArrowImageTapped { get; set; }

    public ICommand TitleTapped { get; set; }

    public object ArrowDownCommandParameter { get; set; }

    public object ArrowUpCommandParameter { get; set; }

    public object TapCommandParameter { get; set; }

    public object ArrowImageTappedCommandParameter { get; set; }

    public object TitleTappedCommandParameter { get; set; }

    public ImageSource UpImage { get; set; }

    public ImageSource DownImage { get; set; }

    /// <summary>
    /// The item's entries, and whether they show.
    /// </summary>
    public MenuItemsCollection MenuItems { get; } = new();
}

public class MenuItemsCollection : ObservableCollection<MenuItemBase>
{
    public bool IsVisible { get; set; }
}

/// <summary>
/// An entry of the side menu, shown or not.
/// </summary>
public abstract class MenuItemBase
{
    public bool IsVisible { get; set; }
}
