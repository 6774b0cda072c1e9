/*
 * Adds more translation keys. Two look resources up by name through the resource manager, which
 * gives null when no such resource exists. One forwards to the Cancel resource, and the analytics
 * category is a fixed, untranslated string.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    public static partial class TranslationKeys
    {
        public static string SettingsWearableDataSourceDataSharingRequired => Strings.ResourceManager.GetString(nameof(SettingsWearableDataSourceDataSharingRequired));

        public static string Generic_Fine => Strings.ResourceManager.GetString("OK");

        public static string Generic_Cancel => Strings.Cancel;

        public static string Analytics_Category_Settings => "Settings";
    }
}
