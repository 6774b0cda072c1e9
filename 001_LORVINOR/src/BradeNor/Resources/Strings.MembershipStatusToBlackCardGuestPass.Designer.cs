namespace BradeNor.Resources;



/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
internal partial class Strings {
    
    internal static string MembershipStatusCancelled {
        get {
            return ResourceManager.GetString("MembershipStatusCancelled", resourceCulture);
        }
    }
    
    internal static string MembershipStatusPendingCancel {
        get {
            return ResourceManager.GetString("MembershipStatusPendingCancel", resourceCulture);
        }
    }
    
    internal static string MembershipStatusFrozen {
        get {
            return ResourceManager.GetString("MembershipStatusFrozen", resourceCulture);
        }
    }
    
    internal static string MembershipStatusFreezeScheduled {
        get {
            return ResourceManager.GetString("MembershipStatusFreezeScheduled", resourceCulture);
        }
    }
    
    internal static string OfferFrequency_YEAR {
        get {
            return ResourceManager.GetString("OfferFrequency_YEAR", resourceCulture);
        }
    }
    
    internal static string MyInformation {
        get {
            return ResourceManager.GetString("MyInformation", resourceCulture);
        }
    }
    
    internal static string PFStoreText {
        get {
            return ResourceManager.GetString("PFStoreText", resourceCulture);
        }
    }
    
    internal static string NeedHelp_TitleUpper {
        get {
            return ResourceManager.GetString("NeedHelp_TitleUpper", resourceCulture);
        }
    }
    
    internal static string LogOut {
        get {
            return ResourceManager.GetString("LogOut", resourceCulture);
        }
    }
    
    internal static string LogsSent {
        get {
            return ResourceManager.GetString("LogsSent", resourceCulture);
        }
    }
    
    internal static string ScheduleClass {
        get {
            return ResourceManager.GetString("ScheduleClass", resourceCulture);
        }
    }
    
    internal static string MyBillingInfoAndBalance {
        get {
            return ResourceManager.GetString("MyBillingInfoAndBalance", resourceCulture);
        }
    }
    
    internal static string MyPersonalDetails {
        get {
            return ResourceManager.GetString("MyPersonalDetails", resourceCulture);
        }
    }
    
    internal static string ContactInfo {
        get {
            return ResourceManager.GetString("ContactInfo", resourceCulture);
        }
    }
    
    internal static string MaxLengthRuleError {
        get {
            return ResourceManager.GetString("MaxLengthRuleError", resourceCulture);
        }
    }
    
    internal static string FirstNameLengthRuleError {
        get {
            return ResourceManager.GetString("FirstNameLengthRuleError", resourceCulture);
        }
    }
    
    internal static string LastNameLengthRuleError {
        get {
            return ResourceManager.GetString("LastNameLengthRuleError", resourceCulture);
        }
    }
    
    internal static string PreferNotSay {
        get {
            return ResourceManager.GetString("PreferNotSay", resourceCulture);
        }
    }
    
    internal static string Nonbinary {
        get {
            return ResourceManager.GetString("Nonbinary", resourceCulture);
        }
    }
    
    internal static string SaveChangesConfirmationMessage {
        get {
            return ResourceManager.GetString("SaveChangesConfirmationMessage", resourceCulture);
        }
    }
    
    internal static string SecurityMembershipCheck_Description {
        get {
            return ResourceManager.GetString("SecurityMembershipCheck_Description", resourceCulture);
        }
    }
    
    internal static string PersonalDetailsTitle {
        get {
            return ResourceManager.GetString("PersonalDetailsTitle", resourceCulture);
        }
    }
    
    internal static string Discard {
        get {
            return ResourceManager.GetString("Discard", resourceCulture);
        }
    }
    
    internal static string KeepEditing {
        get {
            return ResourceManager.GetString("KeepEditing", resourceCulture);
        }
    }
    
    internal static string TryAgainComeBack {
        get {
            return ResourceManager.GetString("TryAgainComeBack", resourceCulture);
        }
    }
    
    internal static string DXCheckConnectionMessage {
        get {
            return ResourceManager.GetString("DXCheckConnectionMessage", resourceCulture);
        }
    }
    
    internal static string SettingCantBeEditedTitle {
        get {
            return ResourceManager.GetString("SettingCantBeEditedTitle", resourceCulture);
        }
    }
    
    internal static string SettingCantBeEditedMessage {
        get {
            return ResourceManager.GetString("SettingCantBeEditedMessage", resourceCulture);
        }
    }
    
    internal static string SettingCantBeEditedMessageForIAP {
        get {
            return ResourceManager.GetString("SettingCantBeEditedMessageForIAP", resourceCulture);
        }
    }
    
    internal static string MembershipBlackCard {
        get {
            return ResourceManager.GetString("MembershipBlackCard", resourceCulture);
        }
    }
    
    internal static string MembershipBlackCardPlus {
        get {
            return ResourceManager.GetString("MembershipBlackCardPlus", resourceCulture);
        }
    }
    
    internal static string MembershipClassic {
        get {
            return ResourceManager.GetString("MembershipClassic", resourceCulture);
        }
    }
    
    internal static string MembershipClassicPlus {
        get {
            return ResourceManager.GetString("MembershipClassicPlus", resourceCulture);
        }
    }
    
    internal static string MembershipDigital {
        get {
            return ResourceManager.GetString("MembershipDigital", resourceCulture);
        }
    }
    
    internal static string TypeText {
        get {
            return ResourceManager.GetString("TypeText", resourceCulture);
        }
    }
    
    internal static string MemberSince {
        get {
            return ResourceManager.GetString("MemberSince", resourceCulture);
        }
    }
    
    internal static string ContractsAndFilesText {
        get {
            return ResourceManager.GetString("ContractsAndFilesText", resourceCulture);
        }
    }
    
    internal static string AgreementNumber {
        get {
            return ResourceManager.GetString("AgreementNumber", resourceCulture);
        }
    }
    
    internal static string JoinAClub {
        get {
            return ResourceManager.GetString("JoinAClub", resourceCulture);
        }
    }
    
    internal static string Enabled {
        get {
            return ResourceManager.GetString("Enabled", resourceCulture);
        }
    }
    
    internal static string Disabled {
        get {
            return ResourceManager.GetString("Disabled", resourceCulture);
        }
    }
    
    internal static string AppSettings {
        get {
            return ResourceManager.GetString("AppSettings", resourceCulture);
        }
    }
    
    internal static string Account {
        get {
            return ResourceManager.GetString("Account", resourceCulture);
        }
    }
    
    internal static string DeleteAppAccount {
        get {
            return ResourceManager.GetString("DeleteAppAccount", resourceCulture);
        }
    }
    
    internal static string AppleHealthHint {
        get {
            return ResourceManager.GetString("AppleHealthHint", resourceCulture);
        }
    }
    
    internal static string NoResultsFound {
        get {
            return ResourceManager.GetString("NoResultsFound", resourceCulture);
        }
    }
    
    internal static string Contracts {
        get {
            return ResourceManager.GetString("Contracts", resourceCulture);
        }
    }
    
    internal static string UpgradeToBC {
        get {
            return ResourceManager.GetString("UpgradeToBC", resourceCulture);
        }
    }
    
    internal static string MyPerks {
        get {
            return ResourceManager.GetString("MyPerks", resourceCulture);
        }
    }
    
    internal static string FeaturedPerks {
        get {
            return ResourceManager.GetString("FeaturedPerks", resourceCulture);
        }
    }
    
    internal static string PerksReferFriendTileText {
        get {
            return ResourceManager.GetString("PerksReferFriendTileText", resourceCulture);
        }
    }
    
    internal static string PerksReferFriendTilePrePaid {
        get {
            return ResourceManager.GetString("PerksReferFriendTilePrePaid", resourceCulture);
        }
    }
    
    internal static string PFBlackCard {
        get {
            return ResourceManager.GetString("PFBlackCard", resourceCulture);
        }
    }
    
    internal static string PFBlackCardExclusive {
        get {
            return ResourceManager.GetString("PFBlackCardExclusive", resourceCulture);
        }
    }
    
    internal static string MemberExclusive {
        get {
            return ResourceManager.GetString("MemberExclusive", resourceCulture);
        }
    }
    
    internal static string DXInactivePerkPopupNonMemberMessageText {
        get {
            return ResourceManager.GetString("DXInactivePerkPopupNonMemberMessageText", resourceCulture);
        }
    }
    
    internal static string From {
        get {
            return ResourceManager.GetString("From", resourceCulture);
        }
    }
    
    internal static string To {
        get {
            return ResourceManager.GetString("To", resourceCulture);
        }
    }
    
    internal static string DownloadPaymentHistory {
        get {
            return ResourceManager.GetString("DownloadPaymentHistory", resourceCulture);
        }
    }
    
    internal static string SelectDateRange_Description {
        get {
            return ResourceManager.GetString("SelectDateRange_Description", resourceCulture);
        }
    }
    
    internal static string SelectDateRange_Title {
        get {
            return ResourceManager.GetString("SelectDateRange_Title", resourceCulture);
        }
    }
    
    internal static string SelectTransactionType {
        get {
            return ResourceManager.GetString("SelectTransactionType", resourceCulture);
        }
    }
    
    internal static string AllTransactions {
        get {
            return ResourceManager.GetString("AllTransactions", resourceCulture);
        }
    }
    
    internal static string MembershipPaymentsOnly {
        get {
            return ResourceManager.GetString("MembershipPaymentsOnly", resourceCulture);
        }
    }
    
    internal static string DXLoginAuth0_invalid_grant_ErrorText {
        get {
            return ResourceManager.GetString("DXLoginAuth0_invalid_grant_ErrorText", resourceCulture);
        }
    }
    
    internal static string DXLoginAuth0_too_many_attempts_ErrorText {
        get {
            return ResourceManager.GetString("DXLoginAuth0_too_many_attempts_ErrorText", resourceCulture);
        }
    }
    
    internal static string DXLoginAuth0_unauthorized_ErrorText {
        get {
            return ResourceManager.GetString("DXLoginAuth0_unauthorized_ErrorText", resourceCulture);
        }
    }
    
    internal static string DXOfferPlan_PFBlackCard {
        get {
            return ResourceManager.GetString("DXOfferPlan_PFBlackCard", resourceCulture);
        }
    }
    
    internal static string New {
        get {
            return ResourceManager.GetString("New", resourceCulture);
        }
    }
    
    internal static string NewProgram {
        get {
            return ResourceManager.GetString("NewProgram", resourceCulture);
        }
    }
    
    internal static string JoinTodayButtonText {
        get {
            return ResourceManager.GetString("JoinTodayButtonText", resourceCulture);
        }
    }
    
    internal static string AlreadyMember {
        get {
            return ResourceManager.GetString("AlreadyMember", resourceCulture);
        }
    }
    
    internal static string ReferFriendMessageProspect {
        get {
            return ResourceManager.GetString("ReferFriendMessageProspect", resourceCulture);
        }
    }
    
    internal static string ViewMyReferrals {
        get {
            return ResourceManager.GetString("ViewMyReferrals", resourceCulture);
        }
    }
    
    internal static string LinkYourMembership {
        get {
            return ResourceManager.GetString("LinkYourMembership", resourceCulture);
        }
    }
    
    internal static string MonthsEarned {
        get {
            return ResourceManager.GetString("MonthsEarned", resourceCulture);
        }
    }
    
    internal static string YouHaveEarned {
        get {
            return ResourceManager.GetString("YouHaveEarned", resourceCulture);
        }
    }
    
    internal static string FreeMonths_Placeholder {
        get {
            return ResourceManager.GetString("FreeMonths_Placeholder", resourceCulture);
        }
    }
    
    internal static string FreeMonth_Placeholder {
        get {
            return ResourceManager.GetString("FreeMonth_Placeholder", resourceCulture);
        }
    }
    
    internal static string FreeMonthsAgreement {
        get {
            return ResourceManager.GetString("FreeMonthsAgreement", resourceCulture);
        }
    }
    
    internal static string PromoOfferTitle {
        get {
            return ResourceManager.GetString("PromoOfferTitle", resourceCulture);
        }
    }
    
    internal static string PostPromoOfferTitle {
        get {
            return ResourceManager.GetString("PostPromoOfferTitle", resourceCulture);
        }
    }
    
    internal static string PromoOfferDescription {
        get {
            return ResourceManager.GetString("PromoOfferDescription", resourceCulture);
        }
    }
    
    internal static string PostPromoOfferDescription {
        get {
            return ResourceManager.GetString("PostPromoOfferDescription", resourceCulture);
        }
    }
    
    internal static string OneMonthFree {
        get {
            return ResourceManager.GetString("OneMonthFree", resourceCulture);
        }
    }
    
    internal static string Joined {
        get {
            return ResourceManager.GetString("Joined", resourceCulture);
        }
    }
    
    internal static string ReferApplied {
        get {
            return ResourceManager.GetString("ReferApplied", resourceCulture);
        }
    }
    
    internal static string MembershipPFPlus {
        get {
            return ResourceManager.GetString("MembershipPFPlus", resourceCulture);
        }
    }
    
    internal static string NotSet {
        get {
            return ResourceManager.GetString("NotSet", resourceCulture);
        }
    }
    
    internal static string RetrieveLocationError {
        get {
            return ResourceManager.GetString("RetrieveLocationError", resourceCulture);
        }
    }
    
    internal static string KeytagClassicMembership {
        get {
            return ResourceManager.GetString("KeytagClassicMembership", resourceCulture);
        }
    }
    
    internal static string KeytagClassicPlusMembership {
        get {
            return ResourceManager.GetString("KeytagClassicPlusMembership", resourceCulture);
        }
    }
    
    internal static string KeytagBlackCardMembership {
        get {
            return ResourceManager.GetString("KeytagBlackCardMembership", resourceCulture);
        }
    }
    
    internal static string KeytagBlackCardGuestPass {
        get {
            return ResourceManager.GetString("KeytagBlackCardGuestPass", resourceCulture);
        }
    }
    
    internal static string KeytagMembershipMessage {
        get {
            return ResourceManager.GetString("KeytagMembershipMessage", resourceCulture);
        }
    }
    
    internal static string KeytagBlackCardGuestMessage {
        get {
            return ResourceManager.GetString("KeytagBlackCardGuestMessage", resourceCulture);
        }
    }
    
    internal static string YourKeytag {
        get {
            return ResourceManager.GetString("YourKeytag", resourceCulture);
        }
    }
    
    internal static string JoinClubToday {
        get {
            return ResourceManager.GetString("JoinClubToday", resourceCulture);
        }
    }
    
    internal static string LinkYourAccount {
        get {
            return ResourceManager.GetString("LinkYourAccount", resourceCulture);
        }
    }
    
    internal static string ViewMyKeytag {
        get {
            return ResourceManager.GetString("ViewMyKeytag", resourceCulture);
        }
    }
    
    internal static string KeytagFeatureIsForMembersOnly {
        get {
            return ResourceManager.GetString("KeytagFeatureIsForMembersOnly", resourceCulture);
        }
    }
    
    internal static string Notification {
        get {
            return ResourceManager.GetString("Notification", resourceCulture);
        }
    }
    
    internal static string DXGeneral_SomethingWentWrong {
        get {
            return ResourceManager.GetString("DXGeneral_SomethingWentWrong", resourceCulture);
        }
    }
    
    internal static string ExplorePFBlackCardGuestPassText {
        get {
            return ResourceManager.GetString("ExplorePFBlackCardGuestPassText", resourceCulture);
        }
    }
    
    internal static string UnlockPFBlackCardGuestPassText {
        get {
            return ResourceManager.GetString("UnlockPFBlackCardGuestPassText", resourceCulture);
        }
    }
    
    internal static string MemberGuestPassTitleText {
        get {
            return ResourceManager.GetString("MemberGuestPassTitleText", resourceCulture);
        }
    }
    
    internal static string ClassicMemberGuestPassTitleText {
        get {
            return ResourceManager.GetString("ClassicMemberGuestPassTitleText", resourceCulture);
        }
    }
    
    internal static string NonMemberGuestPassMainText {
        get {
            return ResourceManager.GetString("NonMemberGuestPassMainText", resourceCulture);
        }
    }
    
    internal static string BCMemberGuestPassMainText {
        get {
            return ResourceManager.GetString("BCMemberGuestPassMainText", resourceCulture);
        }
    }
    
    internal static string ClassicMemberGuestPassMainText {
        get {
            return ResourceManager.GetString("ClassicMemberGuestPassMainText", resourceCulture);
        }
    }
    
    internal static string AlreadyAMemberGuestPassText {
        get {
            return ResourceManager.GetString("AlreadyAMemberGuestPassText", resourceCulture);
        }
    }
    
    internal static string BlackCardGuestPassTitle {
        get {
            return ResourceManager.GetString("BlackCardGuestPassTitle", resourceCulture);
        }
    }
    
    internal static string Amenity_DXDigitalSubscription_ExclusiveWorkouts {
        get {
            return ResourceManager.GetString("Amenity_DXDigitalSubscription_ExclusiveWorkouts", resourceCulture);
        }
    }
    
    internal static string Amenity_DXDigitalSubscription_ExperiencedTrainers {
        get {
            return ResourceManager.GetString("Amenity_DXDigitalSubscription_ExperiencedTrainers", resourceCulture);
        }
    }
    
    internal static string Amenity_DXDigitalSubscription_MotivatingSeries {
        get {
            return ResourceManager.GetString("Amenity_DXDigitalSubscription_MotivatingSeries", resourceCulture);
        }
    }
    
    internal static string WantMoreBenefits {
        get {
            return ResourceManager.GetString("WantMoreBenefits", resourceCulture);
        }
    }
    
    internal static string DigitalSubscription_BC_Description {
        get {
            return ResourceManager.GetString("DigitalSubscription_BC_Description", resourceCulture);
        }
    }
    
    internal static string DXBlackCardOfferDescription {
        get {
            return ResourceManager.GetString("DXBlackCardOfferDescription", resourceCulture);
        }
    }
    
    internal static string DXBlackCardPlusOfferDescription {
        get {
            return ResourceManager.GetString("DXBlackCardPlusOfferDescription", resourceCulture);
        }
    }
    
    internal static string MembershipIncludes {
        get {
            return ResourceManager.GetString("MembershipIncludes", resourceCulture);
        }
    }
    
    internal static string JoinPFBlackCard {
        get {
            return ResourceManager.GetString("JoinPFBlackCard", resourceCulture);
        }
    }
    
    internal static string Amenity_BC_Note1 {
        get {
            return ResourceManager.GetString("Amenity_BC_Note1", resourceCulture);
        }
    }
    
    internal static string Amenity_BC_Note2 {
        get {
            return ResourceManager.GetString("Amenity_BC_Note2", resourceCulture);
        }
    }
    
    internal static string BCUpgradeFailedMessage {
        get {
            return ResourceManager.GetString("BCUpgradeFailedMessage", resourceCulture);
        }
    }
    
    internal static string BCUpgradeFailedMessagePrepay {
        get {
            return ResourceManager.GetString("BCUpgradeFailedMessagePrepay", resourceCulture);
        }
    }
    
    internal static string BCUpgradeFailedTitle {
        get {
            return ResourceManager.GetString("BCUpgradeFailedTitle", resourceCulture);
        }
    }
    
    internal static string ContactYourHomeClubToUpgrade {
        get {
            return ResourceManager.GetString("ContactYourHomeClubToUpgrade", resourceCulture);
        }
    }
    
    internal static string ContactYourClub {
        get {
            return ResourceManager.GetString("ContactYourClub", resourceCulture);
        }
    }
    
    internal static string SupportRequest {
        get {
            return ResourceManager.GetString("SupportRequest", resourceCulture);
        }
    }
    
    internal static string SubmitARequestFormText {
        get {
            return ResourceManager.GetString("SubmitARequestFormText", resourceCulture);
        }
    }
    
    internal static string StillHavingTroubleText {
        get {
            return ResourceManager.GetString("StillHavingTroubleText", resourceCulture);
        }
    }
    
    internal static string NotSeeingIssueText {
        get {
            return ResourceManager.GetString("NotSeeingIssueText", resourceCulture);
        }
    }
    
    internal static string DescribeYourIssueText {
        get {
            return ResourceManager.GetString("DescribeYourIssueText", resourceCulture);
        }
    }
    
    internal static string ContactSupport {
        get {
            return ResourceManager.GetString("ContactSupport", resourceCulture);
        }
    }
    
    internal static string OrText {
        get {
            return ResourceManager.GetString("OrText", resourceCulture);
        }
    }
    
    internal static string NameOnCard {
        get {
            return ResourceManager.GetString("NameOnCard", resourceCulture);
        }
    }
    
    internal static string CardInfo {
        get {
            return ResourceManager.GetString("CardInfo", resourceCulture);
        }
    }
    
    internal static string Total {
        get {
            return ResourceManager.GetString("Total", resourceCulture);
        }
    }
    
    internal static string CVV {
        get {
            return ResourceManager.GetString("CVV", resourceCulture);
        }
    }
    
    internal static string CardNumber {
        get {
            return ResourceManager.GetString("CardNumber", resourceCulture);
        }
    }
    
    internal static string DXOutstandingBalance_SuccessPaymentText {
        get {
            return ResourceManager.GetString("DXOutstandingBalance_SuccessPaymentText", resourceCulture);
        }
    }
    
    internal static string GoHomeScreen {
        get {
            return ResourceManager.GetString("GoHomeScreen", resourceCulture);
        }
    }
    
    internal static string ReturnMyAccount {
        get {
            return ResourceManager.GetString("ReturnMyAccount", resourceCulture);
        }
    }
    
    internal static string PFBlackCard_WithoutRegisterSign {
        get {
            return ResourceManager.GetString("PFBlackCard_WithoutRegisterSign", resourceCulture);
        }
    }
    
    internal static string LinkClubMembership {
        get {
            return ResourceManager.GetString("LinkClubMembership", resourceCulture);
        }
    }
    
    internal static string UpgradePlanReview {
        get {
            return ResourceManager.GetString("UpgradePlanReview", resourceCulture);
        }
    }
    
    internal static string UpgradePlanDescription {
        get {
            return ResourceManager.GetString("UpgradePlanDescription", resourceCulture);
        }
    }
    
    internal static string WhatToExpect {
        get {
            return ResourceManager.GetString("WhatToExpect", resourceCulture);
        }
    }
    
    internal static string NoEnrollmentFee {
        get {
            return ResourceManager.GetString("NoEnrollmentFee", resourceCulture);
        }
    }
    
    internal static string PriceChangeInNextBillingCycle {
        get {
            return ResourceManager.GetString("PriceChangeInNextBillingCycle", resourceCulture);
        }
    }
    
    internal static string PriceChangeInNextBillingCycle_BoldPart {
        get {
            return ResourceManager.GetString("PriceChangeInNextBillingCycle_BoldPart", resourceCulture);
        }
    }
    
    internal static string AndNoCommitmentRequired {
        get {
            return ResourceManager.GetString("AndNoCommitmentRequired", resourceCulture);
        }
    }
    
    internal static string WillRemainTheSame {
        get {
            return ResourceManager.GetString("WillRemainTheSame", resourceCulture);
        }
    }
    
    internal static string AnnualFeeBillingDate {
        get {
            return ResourceManager.GetString("AnnualFeeBillingDate", resourceCulture);
        }
    }
    
    internal static string OnYourNewPlan {
        get {
            return ResourceManager.GetString("OnYourNewPlan", resourceCulture);
        }
    }
    
    internal static string Enjoy {
        get {
            return ResourceManager.GetString("Enjoy", resourceCulture);
        }
    }
    
    internal static string FullAccess {
        get {
            return ResourceManager.GetString("FullAccess", resourceCulture);
        }
    }
    
    internal static string ToAllBCAmenities {
        get {
            return ResourceManager.GetString("ToAllBCAmenities", resourceCulture);
        }
    }
    
    internal static string ByCheckingThisCheckbox {
        get {
            return ResourceManager.GetString("ByCheckingThisCheckbox", resourceCulture);
        }
    }
    
    internal static string MembershipAgreement {
        get {
            return ResourceManager.GetString("MembershipAgreement", resourceCulture);
        }
    }
    
    internal static string ThatIsIt {
        get {
            return ResourceManager.GetString("ThatIsIt", resourceCulture);
        }
    }
    
    internal static string PlanUpgradeMessage {
        get {
            return ResourceManager.GetString("PlanUpgradeMessage", resourceCulture);
        }
    }
    
    internal static string DateNotReceived {
        get {
            return ResourceManager.GetString("DateNotReceived", resourceCulture);
        }
    }
    
    internal static string PFClassesDateDisclaimer {
        get {
            return ResourceManager.GetString("PFClassesDateDisclaimer", resourceCulture);
        }
    }
    
    internal static string ClubMembershipIsNotLinkedYet {
        get {
            return ResourceManager.GetString("ClubMembershipIsNotLinkedYet", resourceCulture);
        }
    }
    
    internal static string LinkClubMembershipDescription {
        get {
            return ResourceManager.GetString("LinkClubMembershipDescription", resourceCulture);
        }
    }
    
    internal static string LinkMembershipZipCodeHint {
        get {
            return ResourceManager.GetString("LinkMembershipZipCodeHint", resourceCulture);
        }
    }
    
    internal static string BlackCardGuestPassListHeaderText {
        get {
            return ResourceManager.GetString("BlackCardGuestPassListHeaderText", resourceCulture);
        }
    }
}
