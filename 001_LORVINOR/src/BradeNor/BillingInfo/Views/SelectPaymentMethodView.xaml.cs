/*
 * Grid view with no logic of its own; its constructor only loads the XAML layout.
 */
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    public partial class SelectPaymentMethodView : Grid
    {
        public SelectPaymentMethodView()
        {
            InitializeComponent();
        }
    }
}
