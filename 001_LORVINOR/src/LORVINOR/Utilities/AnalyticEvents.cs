namespace LORVINOR.Utilities
{
    /// <summary>
    /// The names of the analytics events the app sends.
    /// </summary>
    public static class AnalyticEvents
    {
        public const string CLICK_SELL_PF_ON_CLAIM_CHECKIN_SCREEN = "click_sell_pf_on_claim_checkin_screen";
    }

    /// <summary>
    /// Texts of the app's dialogs.
    /// </summary>
    public static class LocalizableText
    {
        public const string TAP_TO_PAY_PF_PREMIUM_PRIVATE_TITLE = "Verify your identity";
        public const string TAP_TO_PAY_ERROR_VERIFY_YOUR_IDENTITY_MESSAGE = "Before you can upgrade your plan we need to verify your identity.";
        public const string LINK_NOW = "Verify now";
        public const string CANCEL_BUTTON_TEXT = "Cancel";
        public const string MOBILE_URL_CONTINUE = nameof(MOBILE_URL_CONTINUE);
        public const string OK_TEXT = nameof(OK_TEXT);
    }
}
