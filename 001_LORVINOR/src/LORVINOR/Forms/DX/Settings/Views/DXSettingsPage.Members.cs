using LORVINOR.Core;
using LORVINOR.Forms.DX.Cards.ViewModels;
using LORVINOR.Forms.DX.Settings.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.Settings.Views;

/// <summary>
/// The page's region shows its lab data sharing row as it appears; the member's switch is applied as they toggle it.
/// </summary>
public partial class DXSettingsPage
{
    /// <summary>
    /// The signed-in member's settings, or a visitor's.
    /// </summary>
    public static DXSettingsPage Create() => new()
    {
        BindingContext = MauiProgram.Services.GetRequiredService<IUserManager>().IsLoggedIn
            ? new DXSettingsViewModel()
            : new DXSettingsViewModelUnauth()
    };

    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (BindingContext is SettingsViewModelBase viewModel)
            OnCountrySelected(viewModel, viewModel.CurrentRegion);
    }

    /// <summary>
    /// The switch's first value comes from the binding, before the region is known; only the member's toggles are applied.
    /// </summary>
    private void OnConsentToggled(object sender, ToggledEventArgs e)
    {
        if (BindingContext is SettingsViewModelBase { CurrentRegion: not null } viewModel)
            OnToggled(viewModel, e.Value);
    }

    private static void TrackControl(TrackingCard card, TrackingControl control) =>
        TrackAnalyticsEventUseCase.Execute(true, TranslationKeys.Analytics_Category_Settings, card.ToString(),
            new Dictionary<string, string> { ["control"] = control.ToString() });
}
