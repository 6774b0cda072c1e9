using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using MonkeyCache;


using BradeNor.CustomControls.Popup;
using BradeNor.DX.BCUpsell.ViewModels;

namespace BradeNor.DX.BCUpsell.Views
{
    [XamlFilePath("Features/BCUpsell/Views/BCUpsellPopup.xaml")]
    public partial class BCUpsellPopup : PopupBase
    {
        public BCUpsellPopup()
        {
            InitializeComponent();
        }

        [GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNullAttribute("View")]
        private void InitializeComponent()
        {
#pragma warning disable IL2026 // Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code
            global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(BCUpsellPopup));
#pragma warning restore IL2026
        }
    }
}
