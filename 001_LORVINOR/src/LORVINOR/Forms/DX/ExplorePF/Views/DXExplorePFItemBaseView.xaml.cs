/*
 * Abstract base for Explore tiles. Whenever the binding context becomes a
 * DXExplorePFBaseItemViewModel, the tile copies its WidthRequest to the view model's Width.
 * Subclasses may override OnAppeared.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public abstract partial class DXExplorePFItemBaseView : ContentView
{
    protected DXExplorePFItemBaseView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not DXExplorePFBaseItemViewModel vm) return;

        // This copies the requested width, not the laid-out Width, so an unset WidthRequest passes
        // -1.
        vm.Width = WidthRequest;
    }

    public virtual void OnAppeared() { }
}
