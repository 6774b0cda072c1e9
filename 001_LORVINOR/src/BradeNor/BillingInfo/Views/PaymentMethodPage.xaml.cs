/*
 * Page that edits one payment method: after loading XAML, it binds to a new view model built from
 * the given item, the change callback and services resolved from the container.
 */
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    public partial class PaymentMethodPage : LORVINOR.Forms.ContentPageBase
    {
        public PaymentMethodPage(PaymentMethodItemViewModel paymentMethod, Action paymentMethodChanged)
        {
            InitializeComponent();
            BindingContext = new PaymentMethodViewModel(paymentMethod, paymentMethodChanged,
                DependencyContainer.Resolve<LORVINOR.Core.IPFX>(), DependencyContainer.Resolve<LORVINOR.Core.IFeatureAvailability>());
        }
    }
}
