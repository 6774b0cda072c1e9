/*
 * Billing alert kinds, from NoAlert, the zero default, through failed, missing, expired or
 * expiring recurring, backup and in-club cards, to declined payment methods and hard- and
 * soft-fail cases.
 */
namespace LORVINOR.Forms.BillingInfo.Models
{
    public enum BillingAlert
    {
        NoAlert,
        RecurringPaymentFailed,
        NoRecurringPaymentMethod,
        RecurringCreditCardExpired,
        NoBackupPaymentMethod,
        BackupCreditCardExpired,
        InClubCreditCardExpired,
        RecurringCreditCardIsExpiring,
        BackupCreditCardIsExpiring,
        InClubCreditCardIsExpiring,
        DraftPending,
        PaymentExpired,
        PaymentMethodExpiredHardFail,
        PaymentMethodExpiredSoftFail,
        PrimaryPaymentMethodDeclined,
        BackupPaymentMethodDeclined,
        PrepayPaymentMethodDeclined,
        ClosedPaymentMethodHardFail,
        ClosedPaymentMethodSoftFail
    }
}
