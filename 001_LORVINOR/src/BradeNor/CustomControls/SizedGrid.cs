namespace BradeNor.CustomControls;

public class SizedGrid : Grid
{
    /// <summary>
    /// Grows WidthRequest but never shrinks it, so the grid keeps the widest size it has reached.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // A width of -1 means the grid is not laid out yet, so the width is left alone.
        if (width is -1)
            return;

        if (double.IsNaN(WidthRequest) && this.GetGreaterWidth() is { } greaterWidth)
        {
            WidthRequest = greaterWidth;
        }

        // Applies only when no maximum width is set, which keeps growth unbounded.
        if (double.IsPositiveInfinity(MaximumWidthRequest) && width > WidthRequest)
            WidthRequest = width;
    }
}
