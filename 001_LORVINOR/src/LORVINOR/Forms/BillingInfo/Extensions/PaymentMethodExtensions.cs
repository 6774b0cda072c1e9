using BradeNor.BillingInfo;
using BradeNor.BillingInfo.ViewModels;
using LORVINOR.Forms.BillingInfo.Models;
using BradeNor.Resources;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Forms.BillingInfo.Extensions
{
    using PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod;

    /// <summary>
    /// Texts of payment methods and their slots.
    /// </summary>
    public static class PaymentMethodExtensions
    {
        /// <summary>
        /// A row's title: its slot's, or the invitation to add one when the row holds no method.
        /// </summary>
        public static string GetTitle(this PaymentMethod paymentMethod, PaymentSlot slot) =>
            paymentMethod == PaymentMethod.None || slot is null ? Strings.Billing_AddPaymentMethod : slot.Title;

        /// <summary>
        /// A fixed text for the kinds that have one; null where the method's own details describe it.
        /// </summary>
        public static string GetDescription(this PaymentMethod paymentMethod) =>
            paymentMethod == PaymentMethod.InRoutePayment ? Strings.Billing_PaymentInRoute : null;

        /// <summary>
        /// What the slot's method is charged for.
        /// </summary>
        public static string GetDescription(this PaymentSlot slot) => slot?.Description;

        /// <summary>
        /// The kind of method the backend's record is.
        /// </summary>
        public static PaymentMethod GetKind(this PfxPaymentMethod method) => method?.PaymentMethodType switch
        {
            PaymentMethodType.Card => PaymentMethod.Card,
            PaymentMethodType.Bank => PaymentMethod.BankAccount,
            _ => PaymentMethod.None
        };

        /// <summary>
        /// "Visa ending in 1111, expires 08/29" or "Bank account ending in 6789".
        /// </summary>
        public static string GetDetails(this PfxPaymentMethod method) => method?.PaymentMethodType switch
        {
            PaymentMethodType.Card => string.Format(Strings.Billing_CardDetails_Template, method.CreditCard?.CardType, method.CreditCard?.LastFour, method.CreditCard?.ExpirationMonth, method.CreditCard?.ExpirationYear?[^2..]),
            PaymentMethodType.Bank => string.Format(Strings.Billing_BankDetails_Template, method.BankAccount?.AccountNumberTail),
            _ => null
        };

        /// <summary>
        /// What the alert tells the member about the payment method it is raised for.
        /// </summary>
        public static string GetMessage(this BillingAlert alert, PaymentMethodItemViewModel paymentMethod) => alert switch
        {
            BillingAlert.NoAlert => null,
            BillingAlert.DraftPending => Strings.Billing_AlertDraftPending,
            BillingAlert.PaymentExpired or BillingAlert.RecurringCreditCardExpired or BillingAlert.BackupCreditCardExpired or BillingAlert.InClubCreditCardExpired =>
                string.Format(Strings.Billing_AlertExpired_Template, paymentMethod?.Title),
            _ => string.Format(Strings.Billing_AlertProblem_Template, paymentMethod?.Title)
        };
    }
}
