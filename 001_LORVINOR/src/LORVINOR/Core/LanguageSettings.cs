using System.Globalization;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// A language the app speaks.
    /// </summary>
    public partial class Language
    {
        public string Name { get; set; }

        public string LanguageCode { get; set; }
    }

    /// <summary>
    /// What the app knows at start: the languages it speaks.
    /// </summary>
    public class AppPreload
    {
        public List<Language> SupportedLanguages { get; } =
        [
            new Language { Name = "English", LanguageCode = "en" },
            new Language { Name = "Español", LanguageCode = "es" },
        ];
    }

    public class AppPreloadService
    {
        public AppPreload AppPreload { get; } = new();
    }

    /// <summary>
    /// The language the app shows now, by its name.
    /// </summary>
    public class LanguageBundling(AppPreloadService appPreloadService)
    {
        public string GetCurrentLanguageDescription() =>
            appPreloadService.AppPreload.SupportedLanguages.FirstOrDefault(l => l.LanguageCode == CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)?.Name
            ?? appPreloadService.AppPreload.SupportedLanguages[0].Name;
    }

    public static class LanguageHelper
    {
        public static string ToAppLanguageValue(string languageCode) => languageCode?.ToLowerInvariant();

        public static Language GetLanguageResourceBundle(string languageCode, AppPreload appPreload) =>
            appPreload.SupportedLanguages.FirstOrDefault(l => l.LanguageCode == languageCode);

        public static void ApplyLanguageConfiguration(string languageCode, Language bundle) =>
            Log.Information("Language {Code} ({Name}) applied", languageCode, bundle?.Name);
    }

    public static class LocalizationHelper
    {
        public static void ChangeLanguage(string languageCode) =>
            CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(languageCode);
    }

    /// <summary>
    /// Runs changes of the local database together.
    /// </summary>
    public static class RealmHelper
    {
        public static void BatchOperation(Action operation) => operation();
    }

    /// <summary>
    /// Device data for analytics.
    /// </summary>
    public static class TealiumHelper
    {
        public static void AddChangeLanguageDeviceData(string language) =>
            Log.Information("Device data: language {Language}", language);
    }

    /// <summary>
    /// What this build of the app includes.
    /// </summary>
    public static class Flavors
    {
        public const bool UsePFCountryDetection = false;

        public const bool UsePGTA = true;
    }

    public enum PFFeatureType
    {
        WearablesPGTATile
    }

    public record FeatureAvailabilityResult(bool Available);

    public static class FeatureAvailabilityExtensions
    {
        public static FeatureAvailabilityResult IsFeatureAvailable(this IFeatureAvailability featureAvailability, PFFeatureType feature) =>
            new(featureAvailability.IsIncluded(feature.ToString()));
    }
}
