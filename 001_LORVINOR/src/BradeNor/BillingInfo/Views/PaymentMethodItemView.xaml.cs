using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    /// <summary>
    /// Row layout for one payment method, defined entirely in XAML.
    /// </summary>
    public partial class PaymentMethodItemView : Grid
    {
        public PaymentMethodItemView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A tap runs the row's command with the row.
        /// </summary>
        void OnTapped(object sender, TappedEventArgs e) => ((PaymentMethodItemViewModel)BindingContext).Command?.Execute(BindingContext);
    }
}
