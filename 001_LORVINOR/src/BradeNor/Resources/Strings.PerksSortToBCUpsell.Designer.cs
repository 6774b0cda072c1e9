namespace BradeNor.Resources {
    #pragma warning disable 1591

    internal partial class Strings {
        
        internal static string Perks_SortTypeAZ { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Perks_SortTypeAZ", resourceCulture); }

        internal static string Perks_SortTypeZA { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Perks_SortTypeZA", resourceCulture); }

        internal static string HaveFeedbackOrQuestionsAboutYourClubOrMembershipText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("HaveFeedbackOrQuestionsAboutYourClubOrMembershipText", resourceCulture); }

        internal static string GiveUsACallExclamationMarkText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("GiveUsACallExclamationMarkText", resourceCulture); }

        internal static string PerksFiltersText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksFiltersText", resourceCulture); }

        internal static string PerksType { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksType", resourceCulture); }

        internal static string PerksCategory { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksCategory", resourceCulture); }

        internal static string PerksTrending { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksTrending", resourceCulture); }

        internal static string NewPerks { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("NewPerks", resourceCulture); }

        internal static string PerksLimitedTime { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksLimitedTime", resourceCulture); }

        internal static string PerksBlackCardOnly { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksBlackCardOnly", resourceCulture); }

        internal static string ShowOnePerk { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ShowOnePerk", resourceCulture); }

        internal static string ShowMoreOneThousandPerks { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ShowMoreOneThousandPerks", resourceCulture); }

        internal static string ShowPerksWithNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ShowPerksWithNumber", resourceCulture); }

        internal static string PerkLabel_ExpiringSoon { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerkLabel_ExpiringSoon", resourceCulture); }

        internal static string PerkLabel_LimitedTime { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerkLabel_LimitedTime", resourceCulture); }

        internal static string PerkLabel_Trending { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerkLabel_Trending", resourceCulture); }

        internal static string PerkLabel_New { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerkLabel_New", resourceCulture); }

        internal static string Amenity_Upgrade_BC_MX_FootNote1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Amenity_Upgrade_BC_MX_FootNote1", resourceCulture); }

        internal static string Amenity_Upgrade_BC_MX_FootNote2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Amenity_Upgrade_BC_MX_FootNote2", resourceCulture); }

        internal static string Amenity_UpgradeToBC_MX_BCHydro_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Amenity_UpgradeToBC_MX_BCHydro_Text", resourceCulture); }

        internal static string Amenity_BCRecip_MX_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Amenity_BCRecip_MX_Text", resourceCulture); }

        internal static string InactivePerkPopupClassicMemberToBCMessageText_Perks2023 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("InactivePerkPopupClassicMemberToBCMessageText_Perks2023", resourceCulture); }

        internal static string Other { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Other", resourceCulture); }

        internal static string HowCanWeHelpText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("HowCanWeHelpText", resourceCulture); }

        internal static string ServiceErrorMessage { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ServiceErrorMessage", resourceCulture); }

        internal static string ByClickingSubmit_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ByClickingSubmit_Text", resourceCulture); }

        internal static string PerksRafTileButtonText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PerksRafTileButtonText", resourceCulture); }

        internal static string SupportRequestSuccessTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("SupportRequestSuccessTitle", resourceCulture); }

        internal static string UpgradeNow { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("UpgradeNow", resourceCulture); }

        internal static string PreRegistrationCopyText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PreRegistrationCopyText", resourceCulture); }

        internal static string PFClubsTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PFClubsTitle", resourceCulture); }

        internal static string HomeClubDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("HomeClubDetails", resourceCulture); }

        internal static string FavoriteClubs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("FavoriteClubs", resourceCulture); }

        internal static string SelectAClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("SelectAClub", resourceCulture); }

        internal static string AddFavoriteClubs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("AddFavoriteClubs", resourceCulture); }

        internal static string YourHomeClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("YourHomeClub", resourceCulture); }

        internal static string DefaultClubUpdatedTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DefaultClubUpdatedTitle", resourceCulture); }

        internal static string DefaultClubUpdatedMessageSpan1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DefaultClubUpdatedMessageSpan1", resourceCulture); }

        internal static string DefaultClubUpdatedMessageSpan2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DefaultClubUpdatedMessageSpan2", resourceCulture); }

        internal static string SetAsDefaultClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("SetAsDefaultClub", resourceCulture); }

        internal static string RemoveFromFavorite { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("RemoveFromFavorite", resourceCulture); }

        internal static string WantWorldwideAccess { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("WantWorldwideAccess", resourceCulture); }

        internal static string WantWorldwideAccessText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("WantWorldwideAccessText", resourceCulture); }

        internal static string UnfavoriteErrorMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("UnfavoriteErrorMessageText", resourceCulture); }

        internal static string NewClubAddedTitleText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("NewClubAddedTitleText", resourceCulture); }

        internal static string NewClubAddedMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("NewClubAddedMessageText", resourceCulture); }

        internal static string GoToFavoritesText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("GoToFavoritesText", resourceCulture); }

        internal static string TutorialsHomeLearnHowToUseEquipment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("TutorialsHomeLearnHowToUseEquipment", resourceCulture); }

        internal static string RoutineCardInfoStringFormat { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("RoutineCardInfoStringFormat", resourceCulture); }

        internal static string ExerciseTutorials { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ExerciseTutorials", resourceCulture); }

        internal static string AllWorkoutsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("AllWorkoutsText", resourceCulture); }

        internal static string TutorialsOne { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("TutorialsOne", resourceCulture); }

        internal static string TutorialsCount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("TutorialsCount", resourceCulture); }

        internal static string Tutorial_Page_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("Tutorial_Page_Title", resourceCulture); }

        internal static string MoreAtPF { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("MoreAtPF", resourceCulture); }

        internal static string FitnessEducation { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("FitnessEducation", resourceCulture); }

        internal static string BookClassWithPFNonMemberMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BookClassWithPFNonMemberMessageText", resourceCulture); }

        internal static string FormatText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("FormatText", resourceCulture); }

        internal static string WorkoutsResultsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("WorkoutsResultsText", resourceCulture); }

        internal static string WorkoutsResultText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("WorkoutsResultText", resourceCulture); }

        internal static string WorkoutText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("WorkoutText", resourceCulture); }

        internal static string CancelUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("CancelUppercaseText", resourceCulture); }

        internal static string NextUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("NextUppercaseText", resourceCulture); }

        internal static string DoneUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DoneUppercaseText", resourceCulture); }

        internal static string ExitUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ExitUppercaseText", resourceCulture); }

        internal static string OffUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OffUppercaseText", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Dashboard_MessageLeftPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Dashboard_MessageBoldPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Dashboard_MessageRightPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_SecondaryButton", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Checkin_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Checkin_MessageLeftPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Checkin_MessageBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Checkin_MessageBoldPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Checkin_MessageRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Checkin_MessageRightPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Checkin_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Checkin_SecondaryButton", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Title", resourceCulture); }

        internal static string OutstandingBalancePopup2024_BCG_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_BCG_Message", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentNotReceived_Title", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentNotReceived_MessageLeftPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentReceived_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentReceived_Title", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentReceived_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentReceived_Message", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Dashboard_TimerExpired_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Dashboard_TimerExpired_Message", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Checkin_TimerExpired_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Checkin_TimerExpired_Message", resourceCulture); }

        internal static string OutstandingBalancePopup2024_Upgrade_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_Upgrade_Message", resourceCulture); }

        internal static string PFCutsTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PFCutsTitle", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_MessageRightBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentNotReceived_MessageRightBoldPart", resourceCulture); }

        internal static string OutstandingBalancePopup2024_PaymentReceived_PrimaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("OutstandingBalancePopup2024_PaymentReceived_PrimaryButton", resourceCulture); }

        internal static string ZNSubmitPayment_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_Title", resourceCulture); }

        internal static string ZNSubmitPayment_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_PaymentInfo", resourceCulture); }

        internal static string ZNSubmitPayment_CardDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_CardDetails", resourceCulture); }

        internal static string ZNSubmitPayment_BalanceSummary { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_BalanceSummary", resourceCulture); }

        internal static string ZNSubmitPayment_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_TotalDue", resourceCulture); }

        internal static string ZNSubmitPayment_PaymentNotification { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_PaymentNotification", resourceCulture); }

        internal static string ZNSubmitPayment_SubmitButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_SubmitButton", resourceCulture); }

        internal static string ZNSubmitPayment_CancelButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNSubmitPayment_CancelButton", resourceCulture); }

        internal static string ZNAddCreditCardPage_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_PaymentInfo", resourceCulture); }

        internal static string ZNAddCreditCardPage_AddNewCard { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_AddNewCard", resourceCulture); }

        internal static string ZNAddCreditCardPage_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_TotalDue", resourceCulture); }

        internal static string ZNAddCreditCardPage_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_Title", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_Title", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_PaymentInfo", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_SelectPayment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_SelectPayment", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_PaymentMethods { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_PaymentMethods", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_TotalDue", resourceCulture); }

        internal static string ZNOutstandingPaymentPage_CreditCardInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNOutstandingPaymentPage_CreditCardInfo", resourceCulture); }

        internal static string ZNAddCreditCardPage_MethodAdded { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_MethodAdded", resourceCulture); }

        internal static string ZNAddRecurringPayment_UseAsRecurring { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringPayment_UseAsRecurring", resourceCulture); }

        internal static string ZNAddRecurringCreditCard_EnterDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringCreditCard_EnterDetails", resourceCulture); }

        internal static string ZNAddRecurringCreditCard_Description { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringCreditCard_Description", resourceCulture); }

        internal static string ZNAddRecurringBankAccount_EnterDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringBankAccount_EnterDetails", resourceCulture); }

        internal static string ZNAddRecurringBankAccount_Description { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringBankAccount_Description", resourceCulture); }

        internal static string ZNAddCreditCardPage_RecurringMethodAdded { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddCreditCardPage_RecurringMethodAdded", resourceCulture); }

        internal static string ZNBillingInfoAndBalancePage_Balance { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoAndBalancePage_Balance", resourceCulture); }

        internal static string ZNBillingInfoAndBalancePage_BillingSummary { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoAndBalancePage_BillingSummary", resourceCulture); }

        internal static string ZNBillingInfoAndBalancePage_Add { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoAndBalancePage_Add", resourceCulture); }

        internal static string ZNBillingInfoAndBalancePage_BankAccount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoAndBalancePage_BankAccount", resourceCulture); }

        internal static string ZNBillingInfoAndBalancePage_RecurringPayment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoAndBalancePage_RecurringPayment", resourceCulture); }

        internal static string ZNBillingInfoEdit_BankAccount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_BankAccount", resourceCulture); }

        internal static string ZNBillingInfoEdit_CreditCard { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_CreditCard", resourceCulture); }

        internal static string CompleteWorkoutText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("CompleteWorkoutText", resourceCulture); }

        internal static string StepRepseEachSideSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("StepRepseEachSideSets", resourceCulture); }

        internal static string StepRepseSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("StepRepseSets", resourceCulture); }

        internal static string StepSecondsSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("StepSecondsSets", resourceCulture); }

        internal static string RepsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("RepsText", resourceCulture); }

        internal static string SetsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("SetsText", resourceCulture); }

        internal static string EachSideText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("EachSideText", resourceCulture); }

        internal static string BillingAndBalance { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BillingAndBalance", resourceCulture); }

        internal static string ThereIsNoPaymentDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ThereIsNoPaymentDue", resourceCulture); }

        internal static string YourNextBillIs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("YourNextBillIs", resourceCulture); }

        internal static string DueOn { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DueOn", resourceCulture); }

        internal static string PaymentHistory { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("PaymentHistory", resourceCulture); }

        internal static string MembershipExpiresOn { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("MembershipExpiresOn", resourceCulture); }

        internal static string BCUpsell_TitleLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleLeftPart", resourceCulture); }

        internal static string BCUpsell_TitleLeftPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleLeftPart_Promo", resourceCulture); }

        internal static string BCUpsell_TitleBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleBoldPart", resourceCulture); }

        internal static string BCUpsell_TitleBoldPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleBoldPart_Promo", resourceCulture); }

        internal static string BCUpsell_TitleRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleRightPart", resourceCulture); }

        internal static string BCUpsell_TitleRightPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_TitleRightPart_Promo", resourceCulture); }

        internal static string BCUpsell_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Message", resourceCulture); }

        internal static string BCUpsell_Message_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Message_Promo", resourceCulture); }

        internal static string BCUpsell_Benefit1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Benefit1", resourceCulture); }

        internal static string BCUpsell_Benefit2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Benefit2", resourceCulture); }

        internal static string BCUpsell_Benefit3 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Benefit3", resourceCulture); }

        internal static string BCUpsell_Benefit4 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_Benefit4", resourceCulture); }

        internal static string BCUpsell_PrimaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_PrimaryButton", resourceCulture); }

        internal static string BCUpsell_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("BCUpsell_SecondaryButton", resourceCulture); }

        public static string ZNBillingInfoEdit_Toolbar_Update { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_Toolbar_Update", resourceCulture); }

        public static string ZNBillingInfoEdit_Toolbar_Save { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_Toolbar_Save", resourceCulture); }

        public static string ZNBillingInfoEdit_AccountDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_AccountDetails", resourceCulture); }

        public static string ZNBillingInfoEdit_CardDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_CardDetails", resourceCulture); }

        public static string ZNBillingInfoEdit_ExpirationDateFormat { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_ExpirationDateFormat", resourceCulture); }

        public static string ZNBillingInfoEdit_SuccessPopup { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNBillingInfoEdit_SuccessPopup", resourceCulture); }

        public static string ZNAddRecurringPayment_PrimaryDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringPayment_PrimaryDetails", resourceCulture); }

        public static string ZNAddRecurringPayment_ClabeNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringPayment_ClabeNumber", resourceCulture); }

        public static string ZNAddRecurringPayment_CreditCardNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringPayment_CreditCardNumber", resourceCulture); }

        public static string ZNAddRecurringPayment_ExpirationDate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("ZNAddRecurringPayment_ExpirationDate", resourceCulture); }

        public static string TextBasedWorkoutLabel { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("TextBasedWorkoutLabel", resourceCulture); }

        public static string DraftPending_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ResourceManager.GetString("DraftPending_Title", resourceCulture); }
    }
}
