using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using PF.Extensions;

using LORVINOR.Forms;

using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.BillingInfo.ZN.Views
{
    [XamlFilePath("Features/BillingInfo/ZN/Views/ZNBillingInfoEditPage.xaml")]
    public partial class ZNBillingInfoEditPage : ContentPageBase
    {
        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ZNBillingInfoEditPage));
#pragma warning restore IL2026
        }

        protected override void OnWindowInsetsChanged(Thickness inset)
        {
            const int bottomPadding = 30;

            if (IsDisposed)
            {
                inset.Bottom = 0;
            }

            bool isNotchless = _footer.Padding.Bottom == bottomPadding && inset.Bottom == 0;
            if (isNotchless)
            {
                return;
            }

            _footer.Padding = inset.WithBottom(inset.Bottom == 0 ? bottomPadding : 0);
        }
    }
}
