using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using LORVINOR.Forms;

namespace BradeNor.DX.BillingInfo.MX.Views.BillingInfoTab
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/BillingInfoTab/LoadingStateView.xaml")]
    public partial class LoadingStateView : LoadingIndicator
    {
        public LoadingStateView()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(LoadingStateView));
#pragma warning restore IL2026
        }
    }
}
