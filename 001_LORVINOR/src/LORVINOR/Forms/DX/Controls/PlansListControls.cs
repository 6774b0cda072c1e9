namespace LORVINOR.Forms.DX.Controls;

/// <summary>
/// A scroll view that scrolls to a place and then tells it has arrived.
/// </summary>
public class AnimatedScrollView : ScrollView
{
    public event EventHandler<bool> ScrollToDurationFinished;

    /// <summary>
    /// Scrolls to the point (the duration is the animation's, when animated) and tells when done.
    /// </summary>
    public void ScrollTo(double x, double y, double duration, ScrollToPosition position, bool animated) =>
        _ = ScrollToAsync(x, y, animated && duration > 0)
            .ContinueWith(task => ScrollToDurationFinished?.Invoke(this, task.IsCompletedSuccessfully), TaskScheduler.FromCurrentSynchronizationContext());
}

/// <summary>
/// A list of items one under the other, whose item at a height can be found and highlighted.
/// </summary>
public class HighlightListView : VerticalStackLayout
{
    /// <summary>
    /// The item shown at the height (from the list's top), or nothing below the last.
    /// </summary>
    public object GetVisibleItemByText(double y) =>
        Children.OfType<View>().FirstOrDefault(child => child.Y <= y && y < child.Y + child.Height)?.BindingContext;

    /// <summary>
    /// The items whose text is the given one show in full, the others faded.
    /// </summary>
    public void HighlightCurrentItem(string text)
    {
        foreach (var child in Children.OfType<View>())
            child.Opacity = child.BindingContext?.ToString() == text ? 1 : 0.6;
    }
}

/// <summary>
/// A row of tabs; the current one is the one at CurrentIndex.
/// </summary>
public class TabsStripView : HorizontalStackLayout
{
    public static readonly BindableProperty CurrentIndexProperty =
        BindableProperty.Create(nameof(CurrentIndex), typeof(int), typeof(TabsStripView), -1);

    public int CurrentIndex
    {
        get => (int)GetValue(CurrentIndexProperty);
        set => SetValue(CurrentIndexProperty, value);
    }
}

/// <summary>
/// A grid that can highlight one of its rows: a band of the highlight colour behind the row.
/// </summary>
public class HighlightGrid : Grid
{
    public void AddHighlightBackground(int row)
    {
        var band = new BoxView { Color = Colors.LightGray };
        SetRow((BindableObject)band, Math.Max(0, row));
        SetColumnSpan((BindableObject)band, Math.Max(1, ColumnDefinitions.Count));
        Children.Insert(0, band);
    }
}
