using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/EntryShape.xaml")]
    public partial class EntryShape : Grid
    {
        public EntryShape()
        {
        }

        public EntryState State
        {
            set { }
        }

        public Color EmptyBorderColor
        {
            set { }
        }

        public Color EmptyBackgroundColor
        {
            set { }
        }

        static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(View))]
        private void InitializeComponent()
        {
        }
    }
}
