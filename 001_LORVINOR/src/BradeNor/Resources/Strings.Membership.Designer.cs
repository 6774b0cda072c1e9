namespace BradeNor.Resources {
    // The membership's and its upgrades' strings, over Strings.resx.
    internal partial class Strings {

        internal static string BCBanner_BecomeABusinessCustomer => ResourceManager.GetString("BCBanner_BecomeABusinessCustomer", resourceCulture);

        internal static string Native_BCGOnlyMsg => ResourceManager.GetString("Native_BCGOnlyMsg", resourceCulture);

        internal static string Native_PersonalTrainingToolkit => ResourceManager.GetString("Native_PersonalTrainingToolkit", resourceCulture);

        internal static string Native_ReferAFriend => ResourceManager.GetString("Native_ReferAFriend", resourceCulture);

        internal static string Native_BCGOnlyOnceMsg => ResourceManager.GetString("Native_BCGOnlyOnceMsg", resourceCulture);

        internal static string Native_SelfManageMyMembership => ResourceManager.GetString("Native_SelfManageMyMembership", resourceCulture);

        internal static string ADKLogin_UnauthedClub_VC_ProceedWithMyClub => ResourceManager.GetString("ADKLogin_UnauthedClub_VC_ProceedWithMyClub", resourceCulture);

        internal static string Native_ADK_VC_ReferMeToSalesAssociate => ResourceManager.GetString("Native_ADK_VC_ReferMeToSalesAssociate", resourceCulture);
    }
}
