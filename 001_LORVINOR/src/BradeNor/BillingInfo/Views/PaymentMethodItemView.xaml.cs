using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    /// <summary>
    /// Row layout for one payment method, defined entirely in XAML.
    /// </summary>
    public class PaymentMethodItemView : Grid
    {
        public PaymentMethodItemView()
        {
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(PaymentMethodItemView));
        }
    }
}
