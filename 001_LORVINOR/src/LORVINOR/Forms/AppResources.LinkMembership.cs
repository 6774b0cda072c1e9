/*
 * Maps the link-membership popup texts to the resources for being unable to link a membership.
 */
namespace LORVINOR.Forms
{
    public static partial class AppResources
    {
        public static string WelcomePopupBarcodeTitle => BradeNor.Resources.Strings.UnableToLinkMembership;

        public static string WelcomePopupBarcodeMessage => BradeNor.Resources.Strings.UnableToLinkMembershipDescription;

        /// <summary>
        /// Looked up by the key OK at run time; a missing key gives null.
        /// </summary>
        public static string Btn_GotIt => BradeNor.Resources.Strings.ResourceManager.GetString("OK");
    }
}
