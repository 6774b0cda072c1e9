using LORVINOR.Models;

namespace LORVINOR.Forms.BillingInfo.Models
{
    /// <summary>
    /// The entries of one month that the payment history hands to its details page.
    /// </summary>
    public record PaymentHistoryDetailsPageData(List<BillingHistoryModel> BillingHistoryItems);
}
