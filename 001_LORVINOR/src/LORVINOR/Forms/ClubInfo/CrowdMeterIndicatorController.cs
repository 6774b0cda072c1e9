namespace LORVINOR.Forms.ClubInfo;

/// <summary>
/// The colours of one bar of the crowd meter: from its start to its end.
/// </summary>
public interface IGradientSegment
{
    Color StartColor { get; }

    Color EndColor { get; }
}

/// <summary>
/// Builds the crowd meter's bars: each bar is a segment of the meter's colour range, from the
/// quietest colour to the busiest.
/// </summary>
public static class CrowdMeterIndicatorController
{
    /// <summary>
    /// The key of the bars' style in the indicator's resources.
    /// </summary>
    public const string ItemContentViewStyle = "CrowdMeterIndicatorItemStyle";

    static readonly Color Quiet = Color.FromArgb("#4B9A9D");
    static readonly Color Busy = Color.FromArgb("#95C5C5");

    record GradientSegment(Color StartColor, Color EndColor) : IGradientSegment;

    /// <summary>
    /// The bar's colours: with a gradient fill its part of the range (the third of five bars runs
    /// from 40% to 60%), else the quiet colour throughout.
    /// </summary>
    public static IGradientSegment CreateGradientSegment(int index, int itemsCount, bool fillColorGradient) =>
        fillColorGradient && itemsCount > 0
            ? new GradientSegment(Blend(index / (float)itemsCount), Blend((index + 1) / (float)itemsCount))
            : new GradientSegment(Quiet, Quiet);

    /// <summary>
    /// A left-to-right paint of the segment; the bar sets its end point once it knows its width.
    /// </summary>
    public static LinearGradientPaint CreateGradientPaint(IGradientSegment segment) =>
        new([new PaintGradientStop(0, segment.StartColor), new PaintGradientStop(1, segment.EndColor)])
        {
            StartPoint = new Point(0, 0),
            EndPoint = new Point(1, 0)
        };

    static Color Blend(float share) => new(
        Quiet.Red + (Busy.Red - Quiet.Red) * share,
        Quiet.Green + (Busy.Green - Quiet.Green) * share,
        Quiet.Blue + (Busy.Blue - Quiet.Blue) * share);
}
