/*
 * Keeps a localization manager and hands back its stored screen string mapping array as is,
 * without copying or loading it.
 */
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class ConfiguredLocalizationService : IConfiguredLocalizationService
{
    private readonly ILocalizationResourceManager _localization;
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
