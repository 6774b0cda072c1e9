using BradeNor.Resources;

namespace BradeNor.BillingInfo
{
    /// <summary>
    /// Where a payment method sits on the member's account: the recurring one the monthly fee is
    /// charged to, the backup for when that fails, or the prepaid one.
    /// </summary>
    public class PaymentSlot
    {
        public static readonly PaymentSlot Recurring = new("Recurring", Strings.Billing_RecurringPaymentMethod, Strings.Billing_RecurringPaymentMethod_Description);
        public static readonly PaymentSlot Backup = new("Backup", Strings.Billing_BackupPaymentMethod, Strings.Billing_BackupPaymentMethod_Description);
        public static readonly PaymentSlot Prepaid = new("Prepaid", Strings.Billing_PrepaidPaymentMethod, Strings.Billing_PrepaidPaymentMethod_Description);

        PaymentSlot(string slotId, string title, string description)
        {
            SlotID = slotId;
            Title = title;
            Description = description;
        }

        /// <summary>
        /// The slot's name at the backend.
        /// </summary>
        public string SlotID { get; }

        public string Title { get; }

        public string Description { get; }

        public static PaymentSlot FromId(string slotId) =>
            new[] { Recurring, Backup, Prepaid }.FirstOrDefault(slot => slot.SlotID == slotId) ?? Backup;
    }

    /// <summary>
    /// How a payment method's row is shown: as the primary (recurring) method, the secondary (backup)
    /// one, or one that becomes primary as no recurring method is on file.
    /// </summary>
    public enum PaymentMethodDisplayType
    {
        Primary,
        Secondary,
        WillPrimary
    }
}
