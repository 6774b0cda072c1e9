namespace BradeNor;

/// <summary>
/// Fixed values the app's converters show dates and content images with.
/// </summary>
public static class StaticValues
{
    /// <summary>
    /// The version of the content images the app asks the CMS for.
    /// </summary>
    public const string CcmVersion = "1";

    /// <summary>
    /// The time the backend gives where it doesn't know one.
    /// </summary>
    public static readonly DateTime UnknownTime = new(1900, 1, 1);

    public const string MonthYearTimeFormat = "MMMM yyyy";

    public const string DayTimeFormat = "dddd, MMMM d, h:mm tt";
}
