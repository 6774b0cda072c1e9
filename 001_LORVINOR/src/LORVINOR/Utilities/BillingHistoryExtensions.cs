using BradeNor.Resources;
using LORVINOR.Models;

namespace LORVINOR.Utilities
{
    public static class BillingHistoryExtensions
    {
        /// <summary>
        /// The title of the history filter that picks entries of the type.
        /// </summary>
        public static string GetHistoryFilter(this BillingHistoryPaymentType type) => type switch
        {
            BillingHistoryPaymentType.All => Strings.AllTransactions,
            BillingHistoryPaymentType.MonthlyDues => Strings.Billing_HistoryFilter_MonthlyDues,
            BillingHistoryPaymentType.AnnualFee => Strings.Billing_AnnualFee,
            BillingHistoryPaymentType.Fee => Strings.Billing_HistoryFilter_Fees,
            _ => Strings.Billing_HistoryFilter_Payments
        };
    }
}
