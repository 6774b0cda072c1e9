using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.ExchangeDTO;
using LORVINOR.Utilities.Logging;

namespace LORVINOR.Forms;

public class ConfiguredLocalizationService : IConfiguredLocalizationService
{
    private readonly ILocalizationResourceManager _localization;
    /// <summary>
    /// Never assigned here, so GetScreensStringsMapping returns null.
    /// </summary>
    private ScreensStringsMapping[] _configs;

    public ConfiguredLocalizationService(ILocalizationResourceManager localization)
    {
        _localization = localization;
    }

    public ScreensStringsMapping[] GetScreensStringsMapping()
    {
        return _configs;
    }
}
