/*
 * Each property returns the text for one consent-sharing state of lab data by passing its own name
 * to Get, so renaming a property changes the key it looks up.
 */
namespace LORVINOR.Forms.DX.Settings.ViewModels;

public partial class LocalizationResourceManager
{
    public static string DX_SETTINGS_CONSENT_SHARING_LAB_DATA__ENABLED => Get(nameof(DX_SETTINGS_CONSENT_SHARING_LAB_DATA__ENABLED));

    public static string DX_SETTINGS_CONSENT_SHARING_LAB_DATA__DISABLED => Get(nameof(DX_SETTINGS_CONSENT_SHARING_LAB_DATA__DISABLED));

    public static string DX_SETTINGS_CONSENT_SHARING_LAB_DATA__PROHIBITED => Get(nameof(DX_SETTINGS_CONSENT_SHARING_LAB_DATA__PROHIBITED));
}
