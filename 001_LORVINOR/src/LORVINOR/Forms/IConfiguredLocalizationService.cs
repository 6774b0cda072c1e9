/*
 * Looks up a localized string by key for a given ScreenToApply.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial interface IConfiguredLocalizationService
{
    string GetLocalization(string key, ScreenToApply screen);
}
