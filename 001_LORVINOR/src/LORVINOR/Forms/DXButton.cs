using BradeNor.CustomControls;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/DXButton.xaml")]
    public partial class DXButton : BaseButton
    {
        public DXButton()
        {
        }

        [MemberNotNull(nameof(PFButtonView))]
        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private void InitializeComponent()
        {
        }
    }
}
