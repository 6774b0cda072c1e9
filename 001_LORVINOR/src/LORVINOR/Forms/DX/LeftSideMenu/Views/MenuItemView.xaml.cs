/*
 * Code-behind for a touchable menu row whose write-only properties pass icons, text and a marker
 * straight to named elements in its markup.
 */
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;

namespace LORVINOR.Forms.DX.LeftSideMenu.Views;

public partial class MenuItemView : DXTouchableView
{
    public MenuItemView()
    {
        InitializeComponent();
    }

    public ImageSource LeftIconSource
    {
        set => LeftIconImage.Source = value;
    }

    public ImageSource RightIconSource
    {
        set => RightIconImage.Source = value;
    }

    public string RightIconAutomationId
    {
        set => RightIconImage.AutomationId = value;
    }

    public string Text
    {
        set => Label.Text = value;
    }

    /// <summary>
    /// Replaces the marker slot's content; setting null empties the slot.
    /// </summary>
    public Microsoft.Maui.Controls.View? MarkerView
    {
        set => View.Content = value;
    }
}
