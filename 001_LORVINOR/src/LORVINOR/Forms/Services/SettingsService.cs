namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// App-wide settings of how texts show.
    /// </summary>
    public static class SettingsService
    {
        /// <summary>
        /// Whether labels keep the last word of a text from standing alone on its last line.
        /// </summary>
        public static bool AvoidOrphanWords { get; set; }
    }
}
