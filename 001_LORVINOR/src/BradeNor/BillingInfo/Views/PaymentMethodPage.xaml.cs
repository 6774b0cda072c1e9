using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views
{
    /// <summary>
    /// Page layout is loaded from XAML; no code-behind logic.
    /// </summary>
    public class PaymentMethodPage : LORVINOR.Forms.ContentPageBase
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(PaymentMethodPage));
        }
    }
}
