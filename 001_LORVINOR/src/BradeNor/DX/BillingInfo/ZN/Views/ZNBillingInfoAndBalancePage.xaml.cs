using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;

using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;

using BradeNor.Services;
using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.BillingInfo.ZN.Views
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/ZNBillingInfoAndBalancePage.xaml")]
    public partial class ZNBillingInfoAndBalancePage : ContentPageBase
    {
        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ZNBillingInfoAndBalancePage));
#pragma warning restore IL2026
        }
    }
}
