namespace BradeNor.DX.BillingInfo.Models
{
    public partial class InvoiceItem
    {
        /// <summary>
        /// Whether the invoice is among those the member pays.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
