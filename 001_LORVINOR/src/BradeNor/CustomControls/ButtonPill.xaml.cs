using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace BradeNor.CustomControls;

public partial class ButtonPill : LORVINOR.Forms.ExtendedLabel
{
    public ButtonPill()
    {
        InitializeComponent();
    }

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ButtonPill), default(ICommand));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ButtonPill), default(object));
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(ButtonPill), default(double));

    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    public double CornerRadius { set => SetValue(CornerRadiusProperty, value); }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
#if WINDOWS
                PFButtonView.Padding = new Thickness(10, 10);
#else
        PFButtonView.Padding = new Thickness(10, 10);
#endif
    }
}
