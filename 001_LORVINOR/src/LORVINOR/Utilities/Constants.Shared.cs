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

        /// <summary>
        /// Kept on the device while the member holds the digital membership.
        /// </summary>
        public const string PERSISTED_HAS_DM_KEY = "persisted_has_dm";

        /// <summary>
        /// The member's digital membership, as analytics tells it.
        /// </summary>
        public static class DMStatus
        {
            public const string ACTIVE = "active";
            public const string HIDE = "hide";
            public const string INELIGIBLE = "ineligible";
        }

        public static class URL
        {
            /// <summary>
            /// The paths of the app's links to the wearables' pages.
            /// </summary>
            public static class Path
            {
                public const string APPLE_WATCH = "wearables/apple-watch";
                public const string WEAR_OS = "wearables/wear-os";
            }
        }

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
