#nullable enable

namespace BradeNor.Features.BillingInfo.Models
{
    public partial class BssPopupModel
    {
        /// <summary>
        /// The alert's name, as the display history keeps it.
        /// </summary>
        public string StatusType => Alert.ToString();

        public string? ValidationLevel { get; set; }

        /// <summary>
        /// Whether the popup is shown to the primary member of a prepaid (life plan) family.
        /// </summary>
        public bool LifePlanMembers { get; set; }
    }
}
