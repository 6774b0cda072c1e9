/*
 * Builds paths to JSON animation assets under one folder. Fixed paths are constants; the
 * immersive-experience paths take a language suffix that is worked out from the current UI culture
 * each time one is read.
 */
namespace BradeNor.Resources;

using System.Globalization;

/// <summary>
/// Animations.
/// </summary>
public static class Animations
{
    private const string FolderPrefix = "Animations/";

    public const string WorkoutsForYouArrow = FolderPrefix + "workoutsforyou_arrow.json";
    public const string CommonConfetti = FolderPrefix + "common_confetti.json";
    public const string SwipeFinger = FolderPrefix + "swipe_finger.json";
    public const string GearsLoading = FolderPrefix + "gears_loading.json";

    /// <summary>
    /// French UI cultures such as fr-CA give "fr.json", and every other language falls back to
    /// "en.json". It is computed on each get, so a culture change shows up on the next read.
    /// </summary>
    private static string LocalePostfix
    {
        get
        {
            var locale = CultureInfo.CurrentUICulture
                .TwoLetterISOLanguageName.Equals("fr", StringComparison.OrdinalIgnoreCase) ? "fr" : "en";
            return locale + ".json";
        }
    }

    public static class ImmersiveExperience
    {
        private const string FeaturePrefix = "immersiveexperience_";
        /// <summary>
        /// For a French UI, Equipment comes out as
        /// "Animations/immersiveexperience_equipment_fr.json".
        /// </summary>
        public static string Equipment => $"{FolderPrefix}{FeaturePrefix}equipment_" + LocalePostfix;
        public static string Clean => $"{FolderPrefix}{FeaturePrefix}clean_" + LocalePostfix;
        public static string FreeFitness => $"{FolderPrefix}{FeaturePrefix}freefitness_" + LocalePostfix;
    }
}
