namespace LORVINOR.Models
{
    /// <summary>
    /// A year of the member's billing history, as the cache keeps it.
    /// </summary>
    public class BillingHistory
    {
        public List<BillingHistoryModel> BillingTransactions { get; set; }
    }
}
