using System.Globalization;

namespace LORVINOR.Forms
{
    /// <summary>
    /// How an activity's duration may be typed besides a plain number: hours and minutes ("1:30").
    /// </summary>
    public static class ActivityHistoryEditView
    {
        public static TimeSpan? ParseExtendedTimeSpan(string text) =>
            text.Contains(':') && TimeSpan.TryParseExact(text.Trim(), [@"h\:mm", @"hh\:mm"], CultureInfo.InvariantCulture, out var span) ? span : null;
    }

    /// <summary>
    /// The app's language settings: the culture its texts and numbers are shown in.
    /// </summary>
    public class AppLocalization
    {
        static readonly AppLocalization Current = new();

        public static AppLocalization GetAppLocalization() => Current;

        public CultureInfo GetLocalizationService() => CultureInfo.CurrentCulture;
    }
}
