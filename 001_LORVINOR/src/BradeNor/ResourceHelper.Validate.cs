using System.Globalization;
using System.Resources;
using BradeNor.Resources;

namespace BradeNor
{
    public static partial class ResourceHelper
    {
        /// <summary>
        /// Logs each text of the app's table that the culture has no value for.
        /// </summary>
        static void ValidateResourceCulture(CultureInfo culture)
        {
            var neutral = Strings.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (System.Collections.DictionaryEntry entry in neutral)
            {
                if (string.IsNullOrEmpty(Strings.ResourceManager.GetString((string)entry.Key, culture)))
                    Serilog.Log.Warning("Text {Key} has no value for {Culture}", entry.Key, culture.Name);
            }
        }
    }
}
