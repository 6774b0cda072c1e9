namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
        /// <summary>
        /// Keys of the booking page's texts (the backend's content may give them, else the app's string table).
        /// </summary>
        public const string StringSessionSpotLeftPhraseKey = "SessionSpotLeftPhrase";
        public const string StringCantBookClassAvailabilityLaterKey = "CantBookClassAvailabilityLater";
        public const string StringCantBookClassMessageFormatKey = "CantBookClassMessageFormat";
        public const string StringOnTheWaitListKey = "OnTheWaitList";

        /// <summary>
        /// Formats the app writes values in.
        /// </summary>
        public static class Strings
        {
            public const string DateFormat = "yyyy-MM-dd";
        }
    }
}
