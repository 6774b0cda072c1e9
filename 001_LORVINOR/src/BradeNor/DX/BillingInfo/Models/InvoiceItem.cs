using System;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Utils;

namespace BradeNor.DX.BillingInfo.Models
{
    /// <summary>
    /// One invoice row built from a service invoice.
    /// </summary>
    public class InvoiceItem
    {
        private string _description;
        /// <summary>
        /// Marks the final row of a group so the layout can draw the group's end differently.
        /// </summary>
        private bool _isLastSectionItem;

        public InvoiceItem(PfxInvoice invoice)
        {

        }

        /// <summary>
        /// Nullable, so a row can stand for an invoice with no amount or due date.
        /// </summary>
        public decimal? AmountDue
        {
            set
            {
            }
        }

        public string Description
        {
            set
            {
                _description = value;
            }
        }

        public DateTime? DueDate
        {
            set
            {
            }
        }

        public bool IsLastSectionItem
        {
            set
            {
                _isLastSectionItem = value;
            }
        }
    }
}
