namespace LORVINOR.Forms
{
    /// <summary>
    /// Files of the app's icons.
    /// </summary>
    public static class IconPath
    {
        public const string DXMoreIcon = "dx_more_icon.svg";
    }
}
