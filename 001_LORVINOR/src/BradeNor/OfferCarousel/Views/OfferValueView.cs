namespace BradeNor.OfferCarousel.Views;

/// <summary>
/// A value beside its label, with a second value and a line under them.
/// </summary>
public class OfferValueView : Grid
{
    readonly Label _left = new();
    readonly Label _value = new() { HorizontalTextAlignment = TextAlignment.End };
    readonly Label _secondValue = new() { HorizontalTextAlignment = TextAlignment.End };
    readonly Label _bottom = new();

    public OfferValueView()
    {
        ColumnDefinitions = [new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)];
        this.Add(_left, 0, 0);
        this.Add(new VerticalStackLayout { Children = { _value, _secondValue } }, 1, 0);
        this.Add(_bottom, 0, 1);
        SetColumnSpan((BindableObject)_bottom, 2);
    }

    public string Text { set => _value.Text = value; }

    public string SecondValue { set => _secondValue.Text = value; }

    public string LeftContent { set => _left.Text = value; }

    public string BottomContent { set => _bottom.Text = value; }

    /// <summary>
    /// The colour of the values.
    /// </summary>
    public Color Color { set => _value.TextColor = _secondValue.TextColor = value; }
}
