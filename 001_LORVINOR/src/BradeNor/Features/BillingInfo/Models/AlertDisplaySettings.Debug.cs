#nullable enable

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class AlertDisplaySettings
    {
        /// <summary>
        /// The alert the settings are for, by its name.
        /// </summary>
        public string? AlertName { get; set; }
    }

    public partial class AlertDisplayHistory
    {
        /// <summary>
        /// The alert the history is of, by its name.
        /// </summary>
        public string? AlertName { get; set; }
    }

    /// <summary>
    /// Settings of the same alert are the same.
    /// </summary>
    public class AlertDisplaySettingsEqualityComparer : IEqualityComparer<AlertDisplaySettings>
    {
        public bool Equals(AlertDisplaySettings? x, AlertDisplaySettings? y) => x?.AlertName == y?.AlertName;

        public int GetHashCode(AlertDisplaySettings obj) => obj.AlertName?.GetHashCode() ?? 0;
    }

    /// <summary>
    /// Histories of the same alert are the same.
    /// </summary>
    public class AlertDisplayHistoryEqualityComparer : IEqualityComparer<AlertDisplayHistory>
    {
        public bool Equals(AlertDisplayHistory? x, AlertDisplayHistory? y) => x?.AlertName == y?.AlertName;

        public int GetHashCode(AlertDisplayHistory obj) => obj.AlertName?.GetHashCode() ?? 0;
    }
}
