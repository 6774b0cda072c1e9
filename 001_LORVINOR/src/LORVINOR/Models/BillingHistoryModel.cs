namespace LORVINOR.Models
{
    /// <summary>
    /// What a history entry is: a fee billed or a payment made (by card, bank or a wallet).
    /// </summary>
    public enum BillingHistoryPaymentType
    {
        All,
        Payment,
        ApplePay,
        AndroidPay,
        DeltaPay,
        MonthlyDues,
        AnnualFee,
        Fee
    }

    /// <summary>
    /// One entry of the member's billing history.
    /// </summary>
    public class BillingHistoryModel
    {
        public DateTime Date { get; set; }

        public BillingHistoryPaymentType Type { get; set; }

        public decimal Amount { get; set; }

        public string Description { get; set; }

        public string LastFour { get; set; }
    }
}
