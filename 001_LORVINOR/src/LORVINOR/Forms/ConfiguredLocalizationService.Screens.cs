using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class ConfiguredLocalizationService
{
    /// <summary>
    /// The screen's own text for the key where one is configured, else the key's text.
    /// </summary>
    public string GetLocalization(string key, ScreenToApply screen) =>
        GetScreensStringsMapping()?.FirstOrDefault(m => m.Screen == screen)?.Strings.GetValueOrDefault(key)
        ?? _localization.GetString(key);
}
