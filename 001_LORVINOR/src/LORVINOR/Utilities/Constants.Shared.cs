namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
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
