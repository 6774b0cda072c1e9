namespace LORVINOR.Core.Constants
{
    /// <summary>
    /// The icon font's glyphs the app writes into its texts.
    /// </summary>
    public static class ImageConstants
    {
        public const string Hourglass = "\u231B";
        public const string Plus = "+";
    }
}
