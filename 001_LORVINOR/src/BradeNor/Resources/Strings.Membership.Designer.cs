namespace BradeNor.Resources {
    // The membership's and its upgrades' strings, over Strings.resx.
    internal partial class Strings {

        internal static string BCBanner_BecomeABusinessCustomer => ResourceManager.GetString("BCBanner_BecomeABusinessCustomer", resourceCulture);

        internal static string RestorePurchases => ResourceManager.GetString("RestorePurchases", resourceCulture);

        internal static string CheckInOptionsShareOptionsInstagramText => ResourceManager.GetString("CheckInOptionsShareOptionsInstagramText", resourceCulture);

        internal static string FidelityDigitalEcomOption => ResourceManager.GetString("FidelityDigitalEcomOption", resourceCulture);

        internal static string FidelityDigitalWearablesOption => ResourceManager.GetString("FidelityDigitalWearablesOption", resourceCulture);

        internal static string FidelityDigitalTicketsOption => ResourceManager.GetString("FidelityDigitalTicketsOption", resourceCulture);

        internal static string LogicalStatsSectionPGTAFull => ResourceManager.GetString("LogicalStatsSectionPGTAFull", resourceCulture);

        internal static string LogicalStatsSectionPGTA => ResourceManager.GetString("LogicalStatsSectionPGTA", resourceCulture);

        internal static string FidelityDigitalChallenges => ResourceManager.GetString("FidelityDigitalChallenges", resourceCulture);

        internal static string AppUpdateRequired => ResourceManager.GetString("AppUpdateRequired", resourceCulture);

        internal static string AppUpdateExplanation => ResourceManager.GetString("AppUpdateExplanation", resourceCulture);

        internal static string ExpiredVersionUpdateAlertBtn => ResourceManager.GetString("ExpiredVersionUpdateAlertBtn", resourceCulture);

        internal static string AgreementScreenTitle => ResourceManager.GetString("AgreementScreenTitle", resourceCulture);

        internal static string GeneralErrorTitle => ResourceManager.GetString("GeneralErrorTitle", resourceCulture);

        internal static string TryAgainLater => ResourceManager.GetString("TryAgainLater", resourceCulture);

        internal static string Okay => ResourceManager.GetString("Okay", resourceCulture);

        internal static string Upgrade_Offer_BlackCard_FootNote1 => ResourceManager.GetString("Upgrade_Offer_BlackCard_FootNote1", resourceCulture);

        internal static string Upgrade_Offer_BlackCard_Footnote1Text => ResourceManager.GetString("Upgrade_Offer_BlackCard_Footnote1Text", resourceCulture);

        internal static string Upgrade_Offer_BlackCard_FootNote2 => ResourceManager.GetString("Upgrade_Offer_BlackCard_FootNote2", resourceCulture);

        internal static string Upgrade_Offer_BlackCard_Footnote2Text => ResourceManager.GetString("Upgrade_Offer_BlackCard_Footnote2Text", resourceCulture);

        internal static string Native_BCGOnlyMsg => ResourceManager.GetString("Native_BCGOnlyMsg", resourceCulture);

        internal static string Native_PersonalTrainingToolkit => ResourceManager.GetString("Native_PersonalTrainingToolkit", resourceCulture);

        internal static string Native_ReferAFriend => ResourceManager.GetString("Native_ReferAFriend", resourceCulture);

        internal static string Native_BCGOnlyOnceMsg => ResourceManager.GetString("Native_BCGOnlyOnceMsg", resourceCulture);

        internal static string Native_SelfManageMyMembership => ResourceManager.GetString("Native_SelfManageMyMembership", resourceCulture);

        internal static string ADKLogin_UnauthedClub_VC_ProceedWithMyClub => ResourceManager.GetString("ADKLogin_UnauthedClub_VC_ProceedWithMyClub", resourceCulture);

        internal static string Native_ADK_VC_ReferMeToSalesAssociate => ResourceManager.GetString("Native_ADK_VC_ReferMeToSalesAssociate", resourceCulture);
    }
}
