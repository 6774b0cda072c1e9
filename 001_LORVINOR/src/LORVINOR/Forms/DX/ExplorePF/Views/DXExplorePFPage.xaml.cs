/*
 * Explore page that, on appearing, pads its title section by the top inset and then tells its view
 * model it appeared.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ExplorePF.ViewModels;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class DXExplorePfPage : ContentPageBase
{
    protected override void OnAppearing()
    {
        // With any other binding context the method returns before base.OnAppearing runs.
        if (BindingContext is not DXExplorePFViewModel vm) return;

        UpdateTopMargin();

        vm.OnAppeared();

        base.OnAppearing();
    }

    private void UpdateTopMargin()
    {
        if (BindingContext is not DXExplorePFViewModel) return;

        TitleSection.Padding = new Thickness(0, Insets.TopInset, 0, 0);
    }
}
