using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using BradeNor.DX.BillingInfo.ZN.ViewModels;
using CommunityToolkit.Mvvm.Messaging;

namespace BradeNor.DX.BillingInfo.MX.Views.BillingInfoTab
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/BillingInfoTab/DefaultStateView.xaml")]
    public partial class DefaultStateView : ScrollView
    {
        public DefaultStateView()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(DefaultStateView));
#pragma warning restore IL2026
        }
    }
}
