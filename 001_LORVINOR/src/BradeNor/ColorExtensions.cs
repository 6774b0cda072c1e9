namespace BradeNor;

/// <summary>
/// The app's colours by their hex codes.
/// </summary>
public static class ColorExtensions
{
    /// <summary>
    /// "#775818" as a colour.
    /// </summary>
    public static Color ToColor(this string hex) => Color.FromArgb(hex);

    extension(ResourceDictionary resources)
    {
        /// <summary>
        /// The app's colour codes, as views read them from their resources.
        /// </summary>
        public ColorCodes Colors => ColorCodes.Instance;
    }
}

/// <summary>
/// Colour codes named by their value.
/// </summary>
public sealed class ColorCodes
{
    public static readonly ColorCodes Instance = new();

    public string Hex775818 => "#775818";

    public string Hex9A9A9A => "#9A9A9A";
}
