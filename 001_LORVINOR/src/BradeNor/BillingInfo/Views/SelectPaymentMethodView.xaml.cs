using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    /// <summary>
    /// Card or bank account chooser whose layout comes entirely from XAML.
    /// </summary>
    public class SelectPaymentMethodView : Grid
    {
        public SelectPaymentMethodView()
        {
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(SelectPaymentMethodView));
        }
    }
}
