/*
 * Builds a menu group by rebuilding one MenuItemView per item each time a GroupedMenuItemViewModel
 * is bound. The commands set on this view are forwarded to the inner View and read while items are
 * built. They must therefore be set before the binding context changes, because items built
 * earlier keep the commands they had.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.Home.Dashboard.Views;

namespace LORVINOR.Forms.DX.LeftSideMenu.Views;

public partial class GroupMenuItemView : ContentView
{
    public GroupMenuItemView()
    {
        InitializeComponent();
    }

    public ICommand Command
    {
        set => View.Command = value;
    }

    public object CommandParameter
    {
        set => View.CommandParameter = value;
    }

    public ICommand InnerCommand
    {
        set => View.InnerCommand = value;
    }

    /// <summary>
    /// Rebuilds the items on every binding context change.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        InitInnerView();
    }

    private void InitInnerView()
    {
        // Clears the old items first, so rebinding does not add duplicates. A context of another
        // type leaves the list empty.
        View.Clear();
        if (BindingContext is not GroupedMenuItemViewModel vm) return;

        // An item with its own command runs it; the others run the section's command with their
        // action. A locked item shows the locked marker, and both run the locked command.
        foreach (var item in vm.MenuItems)
        {
            // An item that is not locked but has notifications shows a label with their count;
            // otherwise it gets no marker.
            View.Add(new MenuItemView
            {
                Text = item.Text,
                Command = item.IsLocked ? View.InnerCommand : item.Command ?? View.Command,
                CommandParameter = item.Action,
                MarkerView = item.IsLocked ? new LockedView { Command = View.InnerCommand } : item.NotificationsAmount > 0 ? new Label { Text = $"{item.NotificationsAmount}" } : null
            });
        }
    }

    /// <summary>
    /// Toggles the group by running the view model's expand command with a null parameter.
    /// </summary>
    private void HeaderItemHandler()
    {
        if (BindingContext is not GroupedMenuItemViewModel vm) return;

        vm.GroupedMenuExpandCommand.Execute(null);
    }
}
