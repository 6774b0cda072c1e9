namespace LORVINOR.Core
{
    public static class PFConstants
    {
        /// <summary>
        /// The state the app lands in when nobody is signed in.
        /// </summary>
        public const AppState LandingState = AppState.None;

        /// <summary>
        /// The key of the messages that attach a fee's tooltip.
        /// </summary>
        public const string FeeTooltipKey = "FeeTooltip";

        public static class Strings
        {
            public const string YesButton = "Yes";
            public const string NoThanksButton = "No thanks";
            public const string EpisodeId = "0";
        }
    }
}
