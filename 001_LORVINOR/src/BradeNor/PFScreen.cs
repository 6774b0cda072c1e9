namespace BradeNor;

/// <summary>
/// The device's screen.
/// </summary>
public static class PFScreen
{
    public static DisplayInfo MainDisplay => DeviceDisplay.Current.MainDisplayInfo;
}

/// <summary>
/// Sizes that keep an image's aspect ratio.
/// </summary>
public static class ScaleRatiosCalculator
{
    /// <summary>
    /// The largest size of the image's aspect ratio that fits in the bounds.
    /// </summary>
    public static (double width, double height) CalculateImageSizeKeepingRatio(double width, double height, double maxWidth, double maxHeight)
    {
        var ratio = Math.Min(maxWidth / width, maxHeight / height);
        return (width * ratio, height * ratio);
    }
}
