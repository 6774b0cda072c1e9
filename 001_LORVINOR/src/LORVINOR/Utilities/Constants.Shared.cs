namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
        /// <summary>
        /// The mapping key of an entry's keyboard toolbar buttons.
        /// </summary>
        public const string ToolbarButtons = nameof(ToolbarButtons);

        /// <summary>
        /// The font of the app's regular text.
        /// </summary>
        public const string RegularTextFont = "OpenSans-Regular";

        /// <summary>
        /// The app's page of the App Store (the ShareAppUrl setting).
        /// </summary>
        public static string URL_STORE => PFConfigurationManager.GetAppSetting("ShareAppUrl");

        public static class GeneralConstants
        {
            /// <summary>
            /// Ten digits, as a phone number is written.
            /// </summary>
            public const string Number10DigitsMaskPattern = "(XXX) XXX-XXXX";

            /// <summary>
            /// A Canadian postal code: letter digit letter, space, digit letter digit.
            /// </summary>
            public const string CanadianPostalCodeMaskPattern = "XXX XXX";
        }
    }
}
