using System.Globalization;

namespace LORVINOR.Core.BusinessLogic
{
    public enum TimeUnit
    {
        Minute,
        Hour
    }

    /// <summary>
    /// A distance in a unit ("km").
    /// </summary>
    public record Distance(decimal Value, string Unit)
    {
        public override string ToString() => $"{Value.ToString("0.#", CultureInfo.CurrentCulture)} {Unit}";
    }

    /// <summary>
    /// A span of time in a unit.
    /// </summary>
    public record Time(decimal Value, string Label, TimeUnit Unit);

    /// <summary>
    /// How the member's activity figures are shown.
    /// </summary>
    public static class ActivityHistoryHelper
    {
        public static Distance FormatDistance(Distance distance) => distance with { Value = Math.Round(distance.Value, 1) };

        /// <summary>
        /// Hours and minutes as "h:mm".
        /// </summary>
        public static string FormatDisplayTime(Time time)
        {
            var minutes = (int)Math.Round(time.Unit == TimeUnit.Hour ? time.Value * 60 : time.Value);
            return $"{minutes / 60}:{minutes % 60:00}";
        }
    }
}
