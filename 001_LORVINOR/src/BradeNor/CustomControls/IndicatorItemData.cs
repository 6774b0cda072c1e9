namespace BradeNor.CustomControls;

/// <summary>
/// An item of a carousel, as an indicator shows it: shown or not.
/// </summary>
public interface ICarouselViewItem
{
    bool Visible { get; }
}

/// <summary>
/// How an indicator's dot looks for one item of the carousel: the values its highlighted look sets.
/// </summary>
public class IndicatorItemData
{
    /// <summary>
    /// The colour of the dot of the item shown.
    /// </summary>
    public static Color SelectedColor { get; } = Colors.Black;

    public DatabindingStyleOverride Highlighted { get; init; }

    /// <summary>
    /// Values set on a view's properties, compared by their content.
    /// </summary>
    public sealed class DatabindingStyleOverride : IEquatable<DatabindingStyleOverride>
    {
        DatabindingStyleOverride(IReadOnlyList<(BindableProperty Property, object Value)> setters) => Setters = setters;

        public IReadOnlyList<(BindableProperty Property, object Value)> Setters { get; }

        public static DatabindingStyleOverride ToEquatable(List<(BindableProperty, object)> setters) => new(setters);

        public bool Equals(DatabindingStyleOverride other) => other is not null && Setters.SequenceEqual(other.Setters);

        public override bool Equals(object obj) => Equals(obj as DatabindingStyleOverride);

        public override int GetHashCode() => Setters.Aggregate(0, (hash, s) => HashCode.Combine(hash, s.Property, s.Value));
    }
}

/// <summary>
/// A row of dots, one for each item of a carousel.
/// </summary>
public class CarouselIndicatorView : HorizontalStackLayout
{
    /// <summary>
    /// Adds the item's dot, shown or not.
    /// </summary>
    public IndicatorItemView Add(ICarouselViewItem item, IndicatorItemData data, bool visible)
    {
        var dot = new IndicatorItemView { BindingContext = item, IsVisible = visible };
        Children.Add(dot);
        return dot;
    }
}
