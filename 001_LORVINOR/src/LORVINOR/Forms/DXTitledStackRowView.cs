using Microsoft.Maui.Controls.Shapes;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/DXTitledStackRowView.xaml")]
    public partial class DXTitledStackRowView : Grid
    {
        public string Title
        {
            set { }
        }

        public string Text
        {
            set { }
        }

        public Color TextColor
        {
            set { }
        }

        public DXTitledStackRowView()
        {
        }

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(Root))]
        private void InitializeComponent()
        {
        }
    }
}
