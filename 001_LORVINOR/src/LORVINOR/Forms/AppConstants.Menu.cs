namespace LORVINOR.Forms
{
    public static partial class AppConstants
    {
        /// <summary>
        /// Keys of values the side menu keeps while the app runs.
        /// </summary>
        public const string ReloadAccountContract = nameof(ReloadAccountContract);
        public const string ShowAccountOnLoad = nameof(ShowAccountOnLoad);
        public const string HrefJsonData = nameof(HrefJsonData);
        public const string LastHrefJsonData = nameof(LastHrefJsonData);
    }
}
