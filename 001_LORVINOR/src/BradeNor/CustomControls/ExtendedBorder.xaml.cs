/*
 * A border that adds bindable command, corner-radius and shadow properties. Setting HasShadow
 * copies the brush, offset, opacity and radius from the border's Shadow into the shadow
 * properties, so those hold a snapshot of whatever Shadow is assigned when the flag changes.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace BradeNor.CustomControls;

public partial class ExtendedBorder : Border
{
    public ExtendedBorder()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The handler runs only when the value actually changes, and it does the same copy for true
    /// and for false; leaving the flag at its default of false never triggers it.
    /// </summary>
    public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(ExtendedBorder), false, propertyChanged: OnHasShadowChanged);
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(ExtendedBorder), default(System.Windows.Input.ICommand));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ExtendedBorder), default(object));
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(ExtendedBorder), default(double));
    /// <summary>
    /// ShadowRadius and ShadowOpacity are float to match the types of Shadow's own Radius and
    /// Opacity.
    /// </summary>
    public static readonly BindableProperty ShadowRadiusProperty = BindableProperty.Create(nameof(ShadowRadius), typeof(float), typeof(ExtendedBorder), default(float));
    public static readonly BindableProperty ShadowOpacityProperty = BindableProperty.Create(nameof(ShadowOpacity), typeof(float), typeof(ExtendedBorder), default(float));
    public static readonly BindableProperty ShadowBrushProperty = BindableProperty.Create(nameof(ShadowBrush), typeof(Brush), typeof(ExtendedBorder), default(Brush));
    public static readonly BindableProperty ShadowOffsetProperty = BindableProperty.Create(nameof(ShadowOffset), typeof(Point), typeof(ExtendedBorder), default(Point));

    public bool HasShadow { set => SetValue(HasShadowProperty, value); }
    public System.Windows.Input.ICommand Command { get => (System.Windows.Input.ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    public double CornerRadius { set => SetValue(CornerRadiusProperty, value); }
    public float ShadowRadius { set => SetValue(ShadowRadiusProperty, value); }
    public float ShadowOpacity { set => SetValue(ShadowOpacityProperty, value); }
    public Brush ShadowBrush { set => SetValue(ShadowBrushProperty, value); }
    public Point ShadowOffset { set => SetValue(ShadowOffsetProperty, value); }

    /// <summary>
    /// This border, for bindings and for reading the base's values.
    /// </summary>
    public ExtendedBorder Self => this;

    private static void OnHasShadowChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // If Shadow is still unset when HasShadow changes, nothing is copied and the shadow
        // properties keep their defaults, so Shadow has to be assigned before HasShadow changes.
        if (bindable is not ExtendedBorder extendedBorder || newValue == null || extendedBorder.Self.Shadow == null)
            return;

        // The copy goes one way: later edits to Shadow are not reflected here, and writing the
        // shadow properties does not change Shadow.
        extendedBorder.ShadowBrush = extendedBorder.Self.Shadow.Brush;
        extendedBorder.ShadowOffset = extendedBorder.Self.Shadow.Offset;
        extendedBorder.ShadowOpacity = extendedBorder.Self.Shadow.Opacity;
        extendedBorder.ShadowRadius = extendedBorder.Self.Shadow.Radius;
    }
}
