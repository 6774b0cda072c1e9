/*
 * Declares the styling properties shared by button controls built on a touchable border: text,
 * font, colours for the normal and disabled states, label margin, line layout, corner radius and
 * border. Nothing in the class reads them. The CLR wrappers are set-only, so values are assigned
 * from markup or code and read back only through GetValue or bindings.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace BradeNor.CustomControls;

/// <summary>
/// Abstract, so only derived buttons are created; each property is registered once with BaseButton
/// as its owner and is shared by every subclass.
/// </summary>
public abstract class BaseButton : TouchableBorder
{
    protected BaseButton()
    {
    }
    /// <summary>
    /// Defaults come from default(T): Color properties start as null, numeric ones as 0, Thickness
    /// as zero on all sides and TextDecorations as None.
    /// </summary>
    public static readonly BindableProperty DisabledBorderColorProperty = BindableProperty.Create(nameof(DisabledBorderColor), typeof(Color), typeof(BaseButton), default(Color));
    public static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(nameof(DisabledTextColor), typeof(Color), typeof(BaseButton), default(Color));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BaseButton), default(Color));
    public static readonly BindableProperty LabelMarginProperty = BindableProperty.Create(nameof(LabelMargin), typeof(Thickness), typeof(BaseButton), default(Thickness));
    /// <summary>
    /// MaxLines starts at 0, so a derived control that needs another starting value has to set it.
    /// </summary>
    public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(BaseButton), default(int));
    public static readonly BindableProperty LineHeightProperty = BindableProperty.Create(nameof(LineHeight), typeof(double), typeof(BaseButton), default(double));
    public static readonly BindableProperty TextDecorationsProperty = BindableProperty.Create(nameof(TextDecorations), typeof(TextDecorations), typeof(BaseButton), default(TextDecorations));
    /// <summary>
    /// These fields belong to BaseButton and are separate from the like-named properties of Label
    /// or Button, so a style setter has to name this type's properties.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(BaseButton), default(string));
    public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(BaseButton), default(double));
    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(BaseButton), default(string));
    /// <summary>
    /// CornerRadius is a single double, so all four corners share one radius.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(BaseButton), default(double));
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BaseButton), default(Color));
    public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(BaseButton), default(double));

    public Color DisabledBorderColor { set => SetValue(DisabledBorderColorProperty, value); }
    public Color DisabledTextColor { set => SetValue(DisabledTextColorProperty, value); }
    public Color TextColor { set => SetValue(TextColorProperty, value); }
    public Thickness LabelMargin { set => SetValue(LabelMarginProperty, value); }
    public double LineHeight { set => SetValue(LineHeightProperty, value); }
    public string Text { set => SetValue(TextProperty, value); }
    public double FontSize { set => SetValue(FontSizeProperty, value); }
    public string FontFamily { set => SetValue(FontFamilyProperty, value); }
    public TextDecorations TextDecorations { set => SetValue(TextDecorationsProperty, value); }
    public int MaxLines { set => SetValue(MaxLinesProperty, value); }
    public double CornerRadius { set => SetValue(CornerRadiusProperty, value); }
    public Color BorderColor { set => SetValue(BorderColorProperty, value); }
    public double BorderWidth { set => SetValue(BorderWidthProperty, value); }
}
