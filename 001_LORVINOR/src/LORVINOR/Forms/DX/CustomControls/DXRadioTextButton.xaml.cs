/*
 * A bordered text button that picks its inner label's style from three style properties by enabled
 * and active state. Any change to IsEnabled, IsActive or a style property passes through
 * OnPropertyChanged into UpdateStyle, so the label restyles whichever is set last. Text, padding,
 * automation id and corner radius are written straight to the label or border and are not stored
 * as bindable values.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.CustomControls;

public partial class DXRadioTextButton : Border
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(DXRadioTextButton));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(DXRadioTextButton));

    public static readonly BindableProperty ActiveStyleProperty =
        BindableProperty.Create(nameof(ActiveStyle), typeof(Style), typeof(DXRadioTextButton));

    public static readonly BindableProperty InActiveStyleProperty =
        BindableProperty.Create(nameof(InActiveStyle), typeof(Style), typeof(DXRadioTextButton));

    public static readonly BindableProperty DisabledStyleProperty =
        BindableProperty.Create(nameof(DisabledStyle), typeof(Style), typeof(DXRadioTextButton));

    public static readonly BindableProperty IsActiveProperty =
        BindableProperty.Create(nameof(IsActive), typeof(bool), typeof(DXRadioTextButton), false);

    public DXRadioTextButton()
    {
        InitializeComponent();

        // Bindings declared on the label resolve against this control instead of an inherited
        // binding context.
        Label.BindingContext = this;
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

    public double CornerRadius
    {
        // Each set replaces the stroke shape with a new rounded rectangle that has the same radius
        // on all four corners.
        set => StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
        {
            CornerRadius = new CornerRadius(value)
        };
    }

    public string Text
    {
        set => Label.Text = value;
    }

    public Style ActiveStyle
    {
        set => SetValue(ActiveStyleProperty, value);
    }

    public Style InActiveStyle
    {
        set => SetValue(InActiveStyleProperty, value);
    }

    public Style DisabledStyle
    {
        set => SetValue(DisabledStyleProperty, value);
    }

    public bool IsActive
    {
        set => SetValue(IsActiveProperty, value);
    }

    public Thickness LabelPadding
    {
        set => Label.Padding = value;
    }

    public string LabelAutomationId
    {
        set => Label.AutomationId = value;
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // The bindable properties are registered under these same names, so this filter catches
        // both state changes and style changes.
        if (propertyName == nameof(IsEnabled)
            || propertyName == nameof(IsActive)
            || propertyName == nameof(ActiveStyle)
            || propertyName == nameof(InActiveStyle)
            || propertyName == nameof(DisabledStyle))
            UpdateStyle();
    }

    private void UpdateStyle()
    {
        // Disabled takes precedence: with IsEnabled false and IsActive true, the label still gets
        // DisabledStyle.
        if (IsEnabled == false)
        {
            Label.Style = (Style)GetValue(DisabledStyleProperty);
        }
        else
        {
            // The values are read through GetValue because the CLR properties are set-only, and an
            // unset style yields null.
            Label.Style = (bool)GetValue(IsActiveProperty)
                ? (Style)GetValue(ActiveStyleProperty)
                : (Style)GetValue(InActiveStyleProperty);
        }
    }
}
