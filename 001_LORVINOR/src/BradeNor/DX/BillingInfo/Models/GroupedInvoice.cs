/*
 * Holds invoice items as one observable collection, labelled by a group name.
 */
using LORVINOR.Utilities;

namespace BradeNor.DX.BillingInfo.Models
{
    public partial class GroupedInvoice : SmartObservableCollection<InvoiceItem>
    {
        public string GroupName { get; set; }
    }
}
