using System.Windows.Input;

namespace LORVINOR.Forms.DX.LeftSideMenu.Views;

/// <summary>
/// The items of a menu section: an item runs Command with its action; a locked item runs InnerCommand.
/// </summary>
public class MenuItemsLayout : VerticalStackLayout
{
    public ICommand Command { get; set; }

    public object CommandParameter { get; set; }

    public ICommand InnerCommand { get; set; }
}
