using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/DXReadOnlyLabel.xaml")]
    public partial class DXReadOnlyLabel : Grid
    {
        public DXReadOnlyLabel()
        {
        }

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

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(ReadOnlyLabel))]
        private void InitializeComponent()
        {
        }
    }
}
