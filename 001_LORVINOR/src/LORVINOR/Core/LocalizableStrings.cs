/*
 * Groups resource keys for payment and billing texts as constants, by screen. Each constant's
 * value, not its name, is the key: renaming a constant leaves lookups unchanged, while editing its
 * string changes which text is shown.
 */
namespace LORVINOR.Core
{
    /// <summary>
    /// Keys of the app's texts in its string resources, by the screens that show them.
    /// </summary>
    public static partial class LocalizableStrings
    {
        public static class Payments
        {
            public const string PaymentSubmitted_TXT = "Billing_PaymentSubmitted";
            public const string PaymentSubmittedRecurring_TXT = "Billing_PaymentSubmittedRecurring";
        }

        public static class BillingInfo
        {
            public const string PaymentSummaryMonthlyFee_Label = "Billing_PaymentSummaryMonthlyFee";
            public const string PaymentSummaryMonthlyFeeDate_Label = "Billing_PaymentSummaryMonthlyFeeDate";
            public const string PaymentSummaryAnnualFee_Label = "Billing_PaymentSummaryAnnualFee";
            public const string PaymentSummaryAnnualFeeDate_Label = "Billing_PaymentSummaryAnnualFeeDate";
            public const string PaymentMethod_SecondLine = "Billing_PaymentMethod_SecondLine";
        }
    }
}
