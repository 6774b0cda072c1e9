#nullable enable

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class AlertDisplayHistory
    {
        /// <summary>
        /// The kind of alert, as the feature flags name it.
        /// </summary>
        public string? AlertCategory { get; set; }

        /// <summary>
        /// Whose membership the alert was shown for (the primary member's prepay family or another's).
        /// </summary>
        public string? Family { get; set; }

        public string? ValidationLevel { get; set; }
    }

    /// <summary>
    /// The billing alerts shown on this device, and when the list last changed.
    /// </summary>
    public class AlertDisplayHistoryMobile
    {
        public List<AlertDisplayHistory> AlertsDisplayHistory { get; set; } = [];

        public DateTime LastUpdated { get; set; }
    }
}
