/*
 * Maps security-check, remote-screen and ZIP-code error keys to text. Some look a resource up by
 * the property's own name through the resource manager, and get null when there is no such
 * resource. Others forward to a resource with a different name; for example, the invalid-address
 * error reads the ZIP code rule.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's texts by their translation keys, from its string resources.
    /// </summary>
    public static partial class TranslationKeys
    {
        public static string SecurityCheck_StillHaveNoMembershipTitle => Strings.ResourceManager.GetString(nameof(SecurityCheck_StillHaveNoMembershipTitle));

        public static string SecurityCheck_StillHaveNoMembershipMessage => Strings.ResourceManager.GetString(nameof(SecurityCheck_StillHaveNoMembershipMessage));

        public static string SecurityCheck_CanNotVerify => Strings.UnableToLinkMembership;

        public static string RemoteScreen_UpdateInstead_Left_Free_ContactUs => Strings.UnableToLinkMembershipDescription;

        public static string IdentifyHoldItem_TelephonePrefill_AddressError_Empty => Strings.RequiredField_ZIPCode;

        public static string IdentifyHoldItem_TelephonePrefill_AddressError_Invalid => Strings.ZIPCodeRule;

        /// <summary>
        /// Reads the "OK" resource by name, the same lookup as Generic_Fine.
        /// </summary>
        public static string Okay => Strings.ResourceManager.GetString("OK");
    }
}
