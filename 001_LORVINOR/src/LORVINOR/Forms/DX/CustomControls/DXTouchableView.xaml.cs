/*
 * A content view that keeps PressedColor, Command and CommandParameter as bindable values and
 * paints Root's background from Color.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.CustomControls;

public partial class DXTouchableView : ContentView
{
    public static readonly BindableProperty PressedColorProperty =
        BindableProperty.Create(nameof(PressedColor), typeof(Color), typeof(DXTouchableView));

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(DXTouchableView));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(DXTouchableView));

    public DXTouchableView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Color is not stored: each set writes a new solid brush straight to Root, so the value cannot
    /// be read back.
    /// </summary>
    public Color Color
    {
        set
        {
            Root.Background = new SolidColorBrush(value);
        }
    }

    /// <summary>
    /// The CLR side is set-only, and the value is read back through PressedColorProperty.
    /// </summary>
    public Color PressedColor
    {
        set
        {
            SetValue(PressedColorProperty, value);
        }
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }
}
