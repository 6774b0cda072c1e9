/*
 * Settings page code-behind with two static helpers that set the lab-data sharing consent text and
 * flags on a settings view model. OnCountrySelected maps the selected region's previous share
 * status to a label, a switch state and row visibility. OnToggled clears the pending toggle,
 * rereads the consent status from the view model, sets the label and switch, and sends a tracking
 * event.
 */
using LORVINOR.Forms.DX.Cards.ViewModels;
using LORVINOR.Forms.DX.RegionDetection;
using LORVINOR.Forms.DX.Settings.ViewModels;

namespace LORVINOR.Forms.DX.Settings.Views;

public partial class DXSettingsPage : ContentPageBase
{
	public DXSettingsPage()
	{
		InitializeComponent();
    }

    private static void OnCountrySelected(SettingsViewModelBase viewModel, DXRegionItemModel selectedRegion)
    {
        // A null region or null status falls to NotConfigurable, which sets the disabled label but
        // leaves IsConsentSharingLabData as it was.
        switch (selectedRegion?.PreviousScreeningDateShareStatus ?? ConsentStatus.NotConfigurable)
        {
            case ConsentStatus.On:
                viewModel.ConsentSharingLabDataStatus = LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__ENABLED;
                viewModel.IsConsentSharingLabData = true;
                break;
            case ConsentStatus.Off:
                viewModel.ConsentSharingLabDataStatus = LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__PROHIBITED;
                viewModel.IsConsentSharingLabData = false;
                break;
            case ConsentStatus.NotConfigurable:
            default:
                viewModel.ConsentSharingLabDataStatus = LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__DISABLED;
                break;
        }
        // The row is hidden whenever there is no status, even though a label was set above; for
        // example, a region with status Off shows the row with the switch off and the prohibited
        // label.
        viewModel.IsConsentSharingLabDataVisible = selectedRegion?.PreviousScreeningDateShareStatus is not null;
    }

    private static void OnToggled(SettingsViewModelBase viewModel, bool value)
    {
        viewModel.IsConsentSharingLabDataToggled = null;

        // The label depends on the status reported by the view model, not on the toggle value
        // alone.
        ConsentStatus status = viewModel.GetConsentStatusForSharingLabData();
        switch (status)
        {
            case ConsentStatus.On:
                // Only the On status follows the switch: true shows the enabled label and tracks
                // On, false shows the disabled label and tracks Off. Every other status forces the
                // switch off and tracks Off.
                viewModel.ConsentSharingLabDataStatus = value ?
                    LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__ENABLED :
                    LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__DISABLED;
                TrackControl(TrackingCard.BiometricScreeningSavedResultsShare, value ? TrackingControl.On : TrackingControl.Off);
                break;
            case ConsentStatus.Off:
                viewModel.ConsentSharingLabDataStatus = LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__PROHIBITED;
                viewModel.IsConsentSharingLabData = false;
                TrackControl(TrackingCard.BiometricScreeningSavedResultsShare, TrackingControl.Off);
                break;
            case ConsentStatus.NotConfigurable:
            default:
                viewModel.ConsentSharingLabDataStatus = LocalizationResourceManager.DX_SETTINGS_CONSENT_SHARING_LAB_DATA__DISABLED;
                viewModel.IsConsentSharingLabData = false;
                TrackControl(TrackingCard.BiometricScreeningSavedResultsShare, TrackingControl.Off);
                break;
        }
    }
}
