/*
 * Shows the app configuration settings through a new AppConfigSettingsViewModel. When the user
 * selects a setting, it pushes a SettingDetailsPage whose SettingDetailsViewModel wraps that
 * setting.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

using BradeNor.CustomControls;
using BradeNor.Debug.AppConfigSettings.ViewModels;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings.Views;

public partial class AppConfigSettingsPage : ContentPageBase
{
    public AppConfigSettingsPage()
    {
        InitializeComponent();
        // The binding context is assigned after InitializeComponent, so the XAML bindings resolve
        // against the new view model.
        BindingContext = new AppConfigSettingsViewModel();
    }

    async void Settings_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only the first selected item is used. A null selection, or one that is not an
        // AppConfigSettingViewModelBase, pushes nothing.
        if (e.CurrentSelection.FirstOrDefault() is AppConfigSettingViewModelBase setting)
            await Navigation.PushAsync(new SettingDetailsPage(new SettingDetailsViewModel(setting)));
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void OnAppearing()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void OnDisappearing()
    {
    }
}
