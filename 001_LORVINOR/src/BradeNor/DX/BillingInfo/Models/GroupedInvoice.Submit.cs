namespace BradeNor.DX.BillingInfo.Models
{
    /// <summary>
    /// A group as the payment of overdue invoices lists it: open or folded, its invoices to pick from.
    /// </summary>
    public partial class GroupedInvoice
    {
        bool _isExpanded;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        public IEnumerable<InvoiceItem> Invoices => this;
    }
}
