using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    [XamlFilePath("CustomControls/DXToolbarButton.xaml")]
    public partial class DXToolbarButton : ContentView
    {
        #region Bindable Properties

        public Color ButtonBackgroundColor
        {
            set { }
        }

        public Color IconColor
        {
            set { }
        }

        public Color PressedBackgroundColor
        {
            set { }
        }

        public Color PressedForegroundColor
        {
            set { }
        }

        public ImageSource Source
        {
            set { }
        }

        public ICommand Command
        {
            set { }
        }

        public object CommandParameter
        {
            set { }
        }

        public bool IconAspectFill
        {
            set { }
        }

        public double PressedOpacity
        {
            set { }
        }

        #endregion Bindable Properties

        public DXToolbarButton()
        {
        }

        [GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [MemberNotNull(nameof(Root), nameof(TouchBehavior))]
        private void InitializeComponent()
        {
        }
    }
}
