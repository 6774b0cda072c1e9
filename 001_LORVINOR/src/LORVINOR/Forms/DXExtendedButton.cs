using BradeNor.CustomControls;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/DXExtendedButton.xaml")]
    public partial class DXExtendedButton : BaseButton
    {
        static void IconPositionChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
        }

        public DXExtendedButton()
        {
        }

        public ImageSource Source
        {
            set { }
        }

        public Style IconStyle
        {
            set { }
        }

        public Color IconColor
        {
            set { }
        }

        public IconPosition IconPosition
        {
            set { }
        }

        public FormattedString FormattedText
        {
            set { }
        }

        public FontAttributes FontAttributes
        {
            set { }
        }

        public bool AdjustsFontSizeToFitWidth
        {
            set { }
        }

        public bool IsLoading
        {
            set { }
        }

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(Loader), nameof(Icon), nameof(Label), nameof(PFButtonView), nameof(Layout))]
        private void InitializeComponent()
        {
        }
    }
}
