/*
 * Keeps fixed strings for in-app message tracking, references, card links, login modes and
 * call-to-action identifiers, plus a three-way sentiment scale. The nested static classes let
 * callers write names such as PFConstant.IAMSource.PFAppHomeCTACardClick.
 */
namespace LORVINOR.Core
{
    /// <summary>
    /// Names the app's in-app messages (IAM), references and links use.
    /// </summary>
    public static partial class PFConstant
    {
        public static class Reference
        {
            public const string CallToAction = "call_to_action";
        }

        public static class IAMSource
        {
            public const string PFAppCTACardImpression = "pf_app_cta_card_impression";
            public const string PFAppHomeCTACardClick = "pf_app_home_cta_card_click";
        }

        public static class Service
        {
            /// <summary>
            /// The trailing underscore is part of the constant, so anything joined onto it follows
            /// directly, with no separator added.
            /// </summary>
            public const string IamDashLatest = "iam_dash_latest_";
        }

        public static class IAMApiName
        {
            public const string Impression = "impression";
        }

        public enum Sentiments
        {
            /// <summary>
            /// The explicit values -1, 0 and 1 make Negative &lt; Neutral &lt; Positive hold when
            /// the values are compared or summed as numbers.
            /// </summary>
            Negative = -1,
            Neutral = 0,
            Positive = 1
        }

        public static class IAMActionOutcome
        {
            public const string Clicked = "clicked";
        }

        public static class URLKeys
        {
            /// <summary>
            /// A card's address carries this marker when it needs a signed-in member.
            /// </summary>
            public const string needLogin = "needLogin";
        }

        public static class DXLoginUIMode
        {
            public const string EnabledUI = "EnabledUI";
        }

        public static class DXCTATieIDs
        {
            public const string DX_UNAUTH_CUSTOMER_HOMEPAGE_WELCOME_CARD = "dx_unauth_customer_homepage_welcome_card";
        }
    }
}
