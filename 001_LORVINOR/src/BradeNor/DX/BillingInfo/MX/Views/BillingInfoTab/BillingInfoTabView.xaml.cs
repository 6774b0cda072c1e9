using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Graphics;

using LORVINOR.Forms.CustomControls;

using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.BillingInfo.MX.Views.BillingInfoTab
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/BillingInfoTab/BillingInfoTabView.xaml")]
    public partial class BillingInfoTabView : VisibilityStateLayout
    {
        public BillingInfoTabView()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(BillingInfoTabView));
#pragma warning restore IL2026
        }
    }
}
