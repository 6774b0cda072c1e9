/*
 * Checks the localized string resources for two cultures, English and Mexican Spanish, by passing
 * each culture to ValidateResourceCulture in turn.
 */
using System.Globalization;
using System.Resources;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace BradeNor
{
    public static partial class ResourceHelper
    {
        public static void ValidateResources()
        {
            // Validate English
            ValidateResourceCulture(new CultureInfo("en"));
            // Validate Spanish
            ValidateResourceCulture(new CultureInfo("es-MX"));
        }
    }
}
