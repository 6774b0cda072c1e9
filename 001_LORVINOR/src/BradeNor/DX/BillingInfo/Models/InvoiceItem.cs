/*
 * Model for one row of the billing invoice list, built either from a service PfxInvoice or from an
 * amount, a transaction date string and a notification type. Its properties are set-only; the
 * row's description and its last-in-section flag are kept in private fields.
 */
using System;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Core;

namespace BradeNor.DX.BillingInfo.Models
{
    public partial class InvoiceItem
    {
        private string _description;
        private bool _isLastSectionItem;

        public InvoiceItem(PfxInvoice invoice)
        {

        }

        /// <summary>
        /// A row of the billing page's invoice list: what is left to pay and the invoice's date.
        /// </summary>
        public InvoiceItem(decimal amountDue, string transactionDate, NotificationType notificationType)
        {
            AmountDue = amountDue;
            // The transaction date string becomes the row's text unchanged; nothing here parses or
            // formats it.
            Description = transactionDate;
        }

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
