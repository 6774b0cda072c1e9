/*
 * Builds a tooltip from an options model, shows its TooltipGrid when the view assigned as
 * ClickView is tapped, and hides it through DismissTooltip.
 */
using BradeNor;

namespace LORVINOR.Forms.DX.CustomControls;

public partial class DXTooltip : ContentView
{
    public DXTooltip(DXTooltipOptionModel options)
    {
        InitializeComponent();

        System.Diagnostics.Debug.WriteLine("DEV: DXTooltip");

        System.Diagnostics.Debug.WriteLine($"DEV: Options: {options.Description}");

        Header.Text = options.Title;
        Description.Text = options.Description;
        MainContent.Content = options.Content;

        // Setting 250 and then clearing the value returns the border's HeightRequest to its
        // default before the first layout.
        TooltipBorder.HeightRequest = 250;
        TooltipBorder.ClearValue(HeightRequestProperty);
        TooltipBorder.SizeChanged += OnTooltipSizeChanged;
    }

    public Microsoft.Maui.Controls.View ClickView
    {
        set => value.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(ShowTooltip) });
    }

    private void OnTooltipSizeChanged(object sender, EventArgs args)
    {
        if (TooltipBorder.Height > 0)
        {
            TooltipBorder.SizeChanged -= OnTooltipSizeChanged;
            // Runs once, on the first positive height, then unsubscribes. The grid gets the border
            // height minus 42, so 300 gives 258.
            TooltipGrid.HeightRequest = TooltipBorder.Bounds.Height - 10 - 32;
        }
    }

    private void ShowTooltip()
    {
        TooltipGrid.IsVisible = true;
    }

    public void DismissTooltip()
    {
        TooltipGrid.IsVisible = false;
    }
}
