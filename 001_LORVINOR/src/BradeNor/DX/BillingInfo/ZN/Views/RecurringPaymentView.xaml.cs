using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace BradeNor.DX.BillingInfo.ZN.Views
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/RecurringPaymentView.xaml")]
    public partial class RecurringPaymentView : Grid
    {
        public RecurringPaymentView()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(RecurringPaymentView));
#pragma warning restore IL2026
        }
    }
}
