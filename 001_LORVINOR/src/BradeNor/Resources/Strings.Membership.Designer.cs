namespace BradeNor.Resources {
    // The membership's and its upgrades' strings, over Strings.resx.
    internal partial class Strings {

        internal static string BCBanner_BecomeABusinessCustomer => ResourceManager.GetString("BCBanner_BecomeABusinessCustomer", resourceCulture);

        internal static string Native_SelfManageMyMembership => ResourceManager.GetString("Native_SelfManageMyMembership", resourceCulture);

        internal static string ADKLogin_UnauthedClub_VC_ProceedWithMyClub => ResourceManager.GetString("ADKLogin_UnauthedClub_VC_ProceedWithMyClub", resourceCulture);

        internal static string Native_ADK_VC_ReferMeToSalesAssociate => ResourceManager.GetString("Native_ADK_VC_ReferMeToSalesAssociate", resourceCulture);
    }
}
