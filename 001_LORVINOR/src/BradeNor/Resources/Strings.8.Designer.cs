namespace BradeNor.Resources {
    #pragma warning disable 1591

    internal partial class Strings {
        
        internal static string Perks_SortTypeAZ { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Perks_SortTypeZA { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string HaveFeedbackOrQuestionsAboutYourClubOrMembershipText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string GiveUsACallExclamationMarkText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksFiltersText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksType { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksCategory { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksTrending { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string NewPerks { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksLimitedTime { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksBlackCardOnly { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ShowOnePerk { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ShowMoreOneThousandPerks { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ShowPerksWithNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerkLabel_ExpiringSoon { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerkLabel_LimitedTime { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerkLabel_Trending { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerkLabel_New { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Amenity_Upgrade_BC_MX_FootNote1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Amenity_Upgrade_BC_MX_FootNote2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Amenity_UpgradeToBC_MX_BCHydro_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Amenity_BCRecip_MX_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string InactivePerkPopupClassicMemberToBCMessageText_Perks2023 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Other { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string HowCanWeHelpText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ServiceErrorMessage { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ByClickingSubmit_Text { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PerksRafTileButtonText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string SupportRequestSuccessTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string UpgradeNow { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PreRegistrationCopyText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PFClubsTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string HomeClubDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string FavoriteClubs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string SelectAClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string AddFavoriteClubs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string YourHomeClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string DefaultClubUpdatedTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string DefaultClubUpdatedMessageSpan1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string DefaultClubUpdatedMessageSpan2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string SetAsDefaultClub { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string RemoveFromFavorite { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string WantWorldwideAccess { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string WantWorldwideAccessText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string UnfavoriteErrorMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string NewClubAddedTitleText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string NewClubAddedMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string GoToFavoritesText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string TutorialsHomeLearnHowToUseEquipment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string RoutineCardInfoStringFormat { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ExerciseTutorials { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string AllWorkoutsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string TutorialsOne { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string TutorialsCount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string Tutorial_Page_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string MoreAtPF { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string FitnessEducation { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BookClassWithPFNonMemberMessageText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string FormatText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string WorkoutsResultsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string WorkoutsResultText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string WorkoutText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string CancelUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string NextUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string DoneUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ExitUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OffUppercaseText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Dashboard_MessageRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Checkin_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Checkin_MessageBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Checkin_MessageRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Checkin_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_BCG_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_MessageLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentReceived_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentReceived_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Dashboard_TimerExpired_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Checkin_TimerExpired_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_Upgrade_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PFCutsTitle { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentNotReceived_MessageRightBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string OutstandingBalancePopup2024_PaymentReceived_PrimaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_CardDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_BalanceSummary { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_PaymentNotification { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_SubmitButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNSubmitPayment_CancelButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_AddNewCard { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_PaymentInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_SelectPayment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_PaymentMethods { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_TotalDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNOutstandingPaymentPage_CreditCardInfo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_MethodAdded { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddRecurringPayment_UseAsRecurring { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddRecurringCreditCard_EnterDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddRecurringCreditCard_Description { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddRecurringBankAccount_EnterDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddRecurringBankAccount_Description { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNAddCreditCardPage_RecurringMethodAdded { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoAndBalancePage_Balance { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoAndBalancePage_BillingSummary { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoAndBalancePage_Add { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoAndBalancePage_BankAccount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoAndBalancePage_RecurringPayment { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoEdit_BankAccount { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ZNBillingInfoEdit_CreditCard { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string CompleteWorkoutText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string StepRepseEachSideSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string StepRepseSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string StepSecondsSets { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string RepsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string SetsText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string EachSideText { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BillingAndBalance { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string ThereIsNoPaymentDue { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string YourNextBillIs { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string DueOn { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string PaymentHistory { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string MembershipExpiresOn { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleLeftPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleLeftPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleBoldPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleBoldPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleRightPart { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_TitleRightPart_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Message { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Message_Promo { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Benefit1 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Benefit2 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Benefit3 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_Benefit4 { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_PrimaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        internal static string BCUpsell_SecondaryButton { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_Toolbar_Update { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_Toolbar_Save { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_AccountDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_CardDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_ExpirationDateFormat { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNBillingInfoEdit_SuccessPopup { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNAddRecurringPayment_PrimaryDetails { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNAddRecurringPayment_ClabeNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNAddRecurringPayment_CreditCardNumber { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string ZNAddRecurringPayment_ExpirationDate { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string TextBasedWorkoutLabel { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        public static string DraftPending_Title { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
    }
}
