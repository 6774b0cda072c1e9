/*
 * Shared colour values for the DX screens: three platform colours and a border colour kept as a
 * hex string rather than a Color.
 */
namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// The colours of the DX screens.
    /// </summary>
    public static class DXAppStyle
    {
        public static class AppColors
        {
            public static readonly Color Primary1 = Colors.Black;
            public static readonly Color Success3 = Colors.Green;
            public static readonly Color Error1 = Colors.Red;
            public const string Border = "#E5E5E5";
        }
    }
}
