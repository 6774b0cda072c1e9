namespace LORVINOR.Forms
{
    /// <summary>
    /// Glyphs of the app's icon font that views set in code.
    /// </summary>
    public static class FontIcons
    {
        public const string SatelliteDish = "\uf7c0";
    }

    /// <summary>
    /// The images a view shows until its own is loaded.
    /// </summary>
    public static class DefaultImages
    {
        public const string DefaultLetter = "default_letter.png";
    }
}
