/*
 * Sets the main container's margins when the page appears and whenever window insets change. The
 * top margin is the larger of the status bar height plus the scaled iOS padding and the platform's
 * top padding metric; the bottom margin is display height minus ShadowContainer.Y minus 2000,
 * never below 0.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfileBuilder.Views;

namespace LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;

public partial class DXPersonalInfoRequiredPage : LORVINOR.Forms.ContentPageBase
{
    protected override void OnAppearing()
    {
        base.OnAppearing();
        UpdatePaddings();
    }

    protected override void OnWindowInsetsChanged(Thickness inset)
    {
        base.OnWindowInsetsChanged(inset);
        UpdatePaddings();
    }

    private void UpdatePaddings() =>
        MainContainer.Margin = new(
            0,
            Math.Max(
                StatusBarHeight + IosHelper.GetScaledMainPageTopPadding(),
                LORVINOR.Forms.Infra.UI.Metrics.GetMainPageTopPadding(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>())
            ),
            0,
            Math.Max(DeviceDisplay.MainDisplayInfo.Height - ShadowContainer.Y - 2000, 0)
        );
}
