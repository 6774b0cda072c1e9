namespace LORVINOR.Core.Constants
{
    /// <summary>
    /// Bundled image files of the side menu.
    /// </summary>
    public static class Images
    {
        public const string ArrowDown = "arrow_down.png";
        public const string ArrowUp = "arrow_up.png";
        public const string MenuExpand = "menu_expand.png";
        public const string Info = "info.png";
    }
}
