namespace BradeNor.BillingInfo.Views
{
    public partial class PaymentHistoryView
    {
        /// <summary>
        /// The list of the year's months in the markup.
        /// </summary>
        StackLayout HistoryView;
    }
}
