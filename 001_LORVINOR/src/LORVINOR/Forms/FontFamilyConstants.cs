namespace LORVINOR.Forms;

/// <summary>
/// The font families that views set in code.
/// </summary>
public static class FontFamilyConstants
{
    public const string SemiBold = "RedhatTextSemiBold";
}
