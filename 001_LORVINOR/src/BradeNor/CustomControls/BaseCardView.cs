/*
 * Base for card controls built on an extended border. It stores an icon, a title, a fill colour
 * and a border colour, and a derived card applies the colours by calling Init.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace BradeNor.CustomControls;

public abstract class BaseCardView : ExtendedBorder
{
    protected BaseCardView()
    {
    }

    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(nameof(IconSource), typeof(ImageSource), typeof(BaseCardView), default(ImageSource));
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(BaseCardView), default(string));
    public static readonly BindableProperty CardBorderColorProperty = BindableProperty.Create(nameof(CardBorderColor), typeof(Color), typeof(BaseCardView), default(Color));
    public static readonly BindableProperty CardColorProperty = BindableProperty.Create(nameof(CardColor), typeof(Color), typeof(BaseCardView), default(Color));
    /// <summary>
    /// HasBorder defaults to false, so Init gives a card no stroke unless the flag is set.
    /// </summary>
    public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(BaseCardView), false);

    public ImageSource IconSource { set => SetValue(IconSourceProperty, value); }
    public string Title { set => SetValue(TitleProperty, value); }
    public Color CardBorderColor { set => SetValue(CardBorderColorProperty, value); }
    public Color CardColor { set => SetValue(CardColorProperty, value); }
    public bool HasBorder { set => SetValue(HasBorderProperty, value); }

    /// <summary>
    /// Gives the card its colours once its markup is loaded: its fill, and its stroke when it has a border.
    /// </summary>
    protected void Init()
    {
        // The colours are read once per call, and the properties have no change handlers, so a
        // later CardColor or HasBorder change takes effect only if Init runs again; an unset
        // CardColor gives a null BackgroundColor.
        BackgroundColor = (Color)GetValue(CardColorProperty);
        if ((bool)GetValue(HasBorderProperty))
            Stroke = (Color)GetValue(CardBorderColorProperty);
    }
}
