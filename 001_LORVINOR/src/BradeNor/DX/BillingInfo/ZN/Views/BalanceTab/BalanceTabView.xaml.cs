using System.CodeDom.Compiler;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using LORVINOR.Forms.CustomControls;

using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.BillingInfo.ZN.Views.BalanceTab
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/BalanceTab/BalanceTabView.xaml")]
    public partial class BalanceTabView : VisibilityStateLayout
    {
        public BalanceTabView()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(BalanceTabView));
#pragma warning restore IL2026
        }
    }
}
