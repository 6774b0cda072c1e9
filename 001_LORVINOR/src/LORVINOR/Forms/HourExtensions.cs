using System.Globalization;

namespace LORVINOR.Forms;

public static class HourExtensions
{
    /// <summary>
    /// An hour of the day as the crowd meter shows it, e.g. 13 gives "1pm".
    /// </summary>
    public static string GetTextForHour(this int hour) =>
        DateTime.Today.AddHours(hour).ToString("htt", CultureInfo.InvariantCulture).ToLowerInvariant();
}
