namespace BradeNor.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Strings {
        internal static string YouHaveAccessToAppFunctionality {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YouHaveAccessToAppFunctionality");
            }
        }

        internal static string DayPassWarningMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DayPassWarningMessage");
            }
        }

        internal static string ExplorePFPerksText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ExplorePFPerksText");
            }
        }

        internal static string PerksUnauthTitleSecond {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerksUnauthTitleSecond");
            }
        }

        internal static string PerksUnauthDescr {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerksUnauthDescr");
            }
        }

        internal static string FeeStringFormat {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FeeStringFormat");
            }
        }

        internal static string StepFormat {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("StepFormat");
            }
        }

        internal static string MotivationItemIncreaseEnergy {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MotivationItemIncreaseEnergy");
            }
        }

        internal static string MotivationItemGetStronger {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MotivationItemGetStronger");
            }
        }

        internal static string NoUpcomingClassesTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoUpcomingClassesTitle");
            }
        }

        internal static string NoUpcomingClassesMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoUpcomingClassesMessage");
            }
        }

        internal static string NoClassesScheduledTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoClassesScheduledTitle");
            }
        }

        internal static string NoClassesScheduledMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoClassesScheduledMessage");
            }
        }

        internal static string Personalize {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Personalize");
            }
        }

        internal static string Personalize_9_9_8 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Personalize_9_9_8");
            }
        }

        internal static string PersonalizeExperienceDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PersonalizeExperienceDescription");
            }
        }

        internal static string PersonalizeExperienceDescription_9_9_8 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PersonalizeExperienceDescription_9_9_8");
            }
        }

        internal static string YourExperience {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YourExperience");
            }
        }

        internal static string YourExperience_9_9_8 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YourExperience_9_9_8");
            }
        }

        internal static string Amenity_Upgrade_BC_US_FootNote1 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Amenity_Upgrade_BC_US_FootNote1");
            }
        }

        internal static string Amenity_Upgrade_BC_CAN_FootNote1 {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Amenity_Upgrade_BC_CAN_FootNote1");
            }
        }

        internal static string WeGotFewWorkouts {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("WeGotFewWorkouts");
            }
        }

        internal static string ProfileBuilder_TargetStep_Description {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ProfileBuilder_TargetStep_Description");
            }
        }

        internal static string POSBillingErrorMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("POSBillingErrorMessage");
            }
        }

        internal static string POSMissingRequiredFieldErrorMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("POSMissingRequiredFieldErrorMessage");
            }
        }

        internal static string RewriteMemberAgreementFailedMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RewriteMemberAgreementFailedMessage");
            }
        }

        internal static string POSFeeDueDateIsBeforeFirstDueDateErrorMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("POSFeeDueDateIsBeforeFirstDueDateErrorMessage");
            }
        }

        internal static string Warning {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Warning");
            }
        }

        internal static string UnsupportedOSVersion_WarningMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnsupportedOSVersion_WarningMessage");
            }
        }

        internal static string StepMillText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("StepMillText");
            }
        }

        internal static string DXConnectAppleHealthDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DXConnectAppleHealthDescription");
            }
        }

        internal static string UpdateBillingInfo {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UpdateBillingInfo");
            }
        }

        internal static string AddToActivityTracker {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AddToActivityTracker");
            }
        }

        internal static string SaveActivityAndExit {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveActivityAndExit");
            }
        }

        internal static string ExitWithoutSavingActivity {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ExitWithoutSavingActivity");
            }
        }

        internal static string SaveWorkoutPopupDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveWorkoutPopupDescription");
            }
        }

        internal static string UseMyCurrentLocation {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UseMyCurrentLocation");
            }
        }

        internal static string ReviewPlans {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ReviewPlans");
            }
        }

        internal static string FindAClubV2_List_EmptyDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_List_EmptyDescription");
            }
        }

        internal static string FindAClubV2_List_EmptyTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_List_EmptyTitle");
            }
        }

        internal static string FindAClubV2_SearchBarPlaceholder_CA {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_SearchBarPlaceholder_CA");
            }
        }

        internal static string FindAClubV2_SearchBarPlaceholder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_SearchBarPlaceholder");
            }
        }

        internal static string ShowMoreClubs {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ShowMoreClubs");
            }
        }

        internal static string FindAClubV2_ClubsNear {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_ClubsNear");
            }
        }

        internal static string FindAClubV2_List_ErrorDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_List_ErrorDescription");
            }
        }

        internal static string DistanceUnit_km {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DistanceUnit_km");
            }
        }

        internal static string DistanceUnit_mi {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DistanceUnit_mi");
            }
        }

        internal static string ClubPass {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubPass");
            }
        }

        internal static string FindAClubV2_List_DefaultDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_List_DefaultDescription");
            }
        }

        internal static string DXLocationPermissionTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DXLocationPermissionTitle");
            }
        }

        internal static string DXLocationPermissionDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DXLocationPermissionDescription");
            }
        }

        internal static string General_MaybeLater {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("General_MaybeLater");
            }
        }

        internal static string Hssp2024CountdownDialogMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Hssp2024CountdownDialogMessage");
            }
        }

        internal static string TimeCheckIn {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TimeCheckIn");
            }
        }

        internal static string FirstNameValidationError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstNameValidationError");
            }
        }

        internal static string LastNameValidationError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LastNameValidationError");
            }
        }

        internal static string FirstNameBillingValidationError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstNameBillingValidationError");
            }
        }

        internal static string LastNameBillingValidationError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LastNameBillingValidationError");
            }
        }

        internal static string ViewMyGuestKeytag {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ViewMyGuestKeytag");
            }
        }

        internal static string ViewMyHsspKeytag {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ViewMyHsspKeytag");
            }
        }

        internal static string IAgreeText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("IAgreeText");
            }
        }

        internal static string PreRegister {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegister");
            }
        }

        internal static string EmptyOffersTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EmptyOffersTitle");
            }
        }

        internal static string EmptyOffersDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EmptyOffersDescription");
            }
        }

        internal static string GoClubPage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GoClubPage");
            }
        }

        internal static string ResetText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ResetText");
            }
        }

        internal static string HolidayHoursText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("HolidayHoursText");
            }
        }

        internal static string Holiday_Hours_Open {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Holiday_Hours_Open");
            }
        }

        internal static string Holiday_Hours_Closed {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Holiday_Hours_Closed");
            }
        }

        internal static string Announcement_Presale_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_Presale_Text");
            }
        }

        internal static string Announcement_PresaleSoon_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_PresaleSoon_Text");
            }
        }

        internal static string Announcement_NowOpen_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_NowOpen_Text");
            }
        }

        internal static string Announcement_TC_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TC_Text");
            }
        }

        internal static string Announcement_TCStorm_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCStorm_Text");
            }
        }

        internal static string Announcement_TCConstruction_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCConstruction_Text");
            }
        }

        internal static string Announcement_TCRelocation_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCRelocation_Text");
            }
        }

        internal static string Announcement_TCPowerOutage_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCPowerOutage_Text");
            }
        }

        internal static string Announcement_TCWaterShutOff_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCWaterShutOff_Text");
            }
        }

        internal static string Announcement_TCNewEquipment_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Announcement_TCNewEquipment_Text");
            }
        }

        internal static string FindAClubV2_Map_ErrorDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FindAClubV2_Map_ErrorDescription");
            }
        }

        internal static string ClubLabel_Status_Presale {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Status_Presale");
            }
        }

        internal static string ClubLabel_Status_PresaleSoon {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Status_PresaleSoon");
            }
        }

        internal static string ClubLabel_Status_NowOpen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Status_NowOpen");
            }
        }

        internal static string ClubLabel_Standard_TC {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TC");
            }
        }

        internal static string ClubLabel_Standard_TCSTORM {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCSTORM");
            }
        }

        internal static string ClubLabel_Standard_TCCONSTRUCTION {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCCONSTRUCTION");
            }
        }

        internal static string ClubLabel_Standard_TCRELOCATION {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCRELOCATION");
            }
        }

        internal static string ClubLabel_Standard_TCPOWEROUTAGE {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCPOWEROUTAGE");
            }
        }

        internal static string ClubLabel_Standard_TCWATERSHUTOFF {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCWATERSHUTOFF");
            }
        }

        internal static string ClubLabel_Standard_TCNEWEQUIPMENT {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubLabel_Standard_TCNEWEQUIPMENT");
            }
        }

        internal static string MembershipFAQs {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MembershipFAQs");
            }
        }

        internal static string Minute {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Minute");
            }
        }

        internal static string Calorie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Calorie");
            }
        }

        internal static string ClubDetailsShort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubDetailsShort");
            }
        }

        internal static string AppAccountDeleted {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AppAccountDeleted");
            }
        }

        internal static string AppAccountDetails {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AppAccountDetails");
            }
        }

        internal static string UnableToLinkMembership {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnableToLinkMembership");
            }
        }

        internal static string UnableToLinkMembershipDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnableToLinkMembershipDescription");
            }
        }

        internal static string BradeNorAppEmail {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BradeNorAppEmail");
            }
        }

        internal static string ConfirmYourLocationTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ConfirmYourLocationTitle");
            }
        }

        internal static string ConfirmYourLocationMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ConfirmYourLocationMessage");
            }
        }

        internal static string PromoCode {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PromoCode");
            }
        }

        internal static string EnterCode {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EnterCode");
            }
        }

        internal static string ViewClubDetails {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ViewClubDetails");
            }
        }

        internal static string VirtualDeviceErrorText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("VirtualDeviceErrorText");
            }
        }

        internal static string ClubOfferHeaderStrikethrough {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClubOfferHeaderStrikethrough");
            }
        }

        internal static string MinuteShort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MinuteShort");
            }
        }

        internal static string CalorieShort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CalorieShort");
            }
        }

        internal static string AvgWorkoutMin {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AvgWorkoutMin");
            }
        }

        internal static string RegionInfoPopup_Title {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RegionInfoPopup_Title");
            }
        }

        internal static string RegionInfoPopup_Message {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RegionInfoPopup_Message");
            }
        }

        internal static string RegionInfoPopup_OkButton {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RegionInfoPopup_OkButton");
            }
        }

        internal static string SkipRegionDetectionPopup_Title {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SkipRegionDetectionPopup_Title");
            }
        }

        internal static string SkipRegionDetectionPopup_Message {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SkipRegionDetectionPopup_Message");
            }
        }

        internal static string AddressLengthRuleError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AddressLengthRuleError");
            }
        }

        internal static string CityLengthRuleError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CityLengthRuleError");
            }
        }

        internal static string EmailLengthRuleError {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EmailLengthRuleError");
            }
        }

        internal static string ContactClub {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ContactClub");
            }
        }

        internal static string PreRegistrationSuccessMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationSuccessMessage");
            }
        }

        internal static string PreRegistrationSuccessTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationSuccessTitle");
            }
        }

        internal static string PreRegistrationWelcomeTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationWelcomeTitle");
            }
        }

        internal static string PreRegistrationWelcomeMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationWelcomeMessage");
            }
        }

        internal static string PreRegistrationCheckBoxDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationCheckBoxDescription");
            }
        }

        internal static string PreRegistrationPrivacyEmail {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PreRegistrationPrivacyEmail");
            }
        }

        internal static string WeightLimitationsErrorText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("WeightLimitationsErrorText");
            }
        }

        internal static string HeightLimitationsErrorText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("HeightLimitationsErrorText");
            }
        }

        internal static string BackToHomeText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BackToHomeText");
            }
        }

        internal static string ConfirmationText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ConfirmationText");
            }
        }

        internal static string YouAreOfflineTitle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YouAreOfflineTitle");
            }
        }

        internal static string YouAreOfflineDescription {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YouAreOfflineDescription");
            }
        }

        internal static string YouAreOfflinePopupDescription_Member {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YouAreOfflinePopupDescription_Member");
            }
        }

        internal static string YouAreOfflinePopupDescription_NonMember {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("YouAreOfflinePopupDescription_NonMember");
            }
        }

        internal static string Classic_Home_Descr {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Classic_Home_Descr");
            }
        }

        internal static string DXOfferPlan_PFBlackCard_UpperCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DXOfferPlan_PFBlackCard_UpperCase");
            }
        }

        internal static string JoinToday_UpperCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("JoinToday_UpperCase");
            }
        }

        internal static string DXCreateAnAccount_UpperCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DXCreateAnAccount_UpperCase");
            }
        }

        internal static string JustForYou_UpperCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("JustForYou_UpperCase");
            }
        }

        internal static string Perks_TitleFirst {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_TitleFirst");
            }
        }

        internal static string Perks_TitleSecond {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_TitleSecond");
            }
        }

        internal static string Perks_SearchPlaceholder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_SearchPlaceholder");
            }
        }

        internal static string Perks_ExploreAllPerks {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_ExploreAllPerks");
            }
        }

        internal static string Perks_DiscountAutomaticallyApplied {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_DiscountAutomaticallyApplied");
            }
        }

        internal static string Perks_HowRedeemOffer {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_HowRedeemOffer");
            }
        }

        internal static string Perks_CopyText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_CopyText");
            }
        }

        internal static string Perks_CopiedText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_CopiedText");
            }
        }

        internal static string SupportText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SupportText");
            }
        }

        internal static string BillingText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BillingText");
            }
        }

        internal static string MembershipText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MembershipText");
            }
        }

        internal static string StillHavingTroubleGiveUsACallText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("StillHavingTroubleGiveUsACallText");
            }
        }

        internal static string Filter {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Filter");
            }
        }

        internal static string Sort {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Sort");
            }
        }

        internal static string Newest {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Newest");
            }
        }

        internal static string Expiring {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Expiring");
            }
        }

        internal static string Alphabetical_A_Z {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Alphabetical_A_Z");
            }
        }

        internal static string Alphabetical_Z_A {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Alphabetical_Z_A");
            }
        }

        internal static string ClearAll {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ClearAll");
            }
        }

        internal static string PerksResultsFoundForFormat {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerksResultsFoundForFormat");
            }
        }

        internal static string Results_LowerCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Results_LowerCase");
            }
        }

        internal static string Result_LowerCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Result_LowerCase");
            }
        }

        internal static string ResultsForText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ResultsForText");
            }
        }

        internal static string ResultForText {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ResultForText");
            }
        }

        internal static string Perks_BlackCardExclusive {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_BlackCardExclusive");
            }
        }

        internal static string Perks_SortTypeExpiring {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_SortTypeExpiring");
            }
        }

        internal static string Perks_SortTypeNewest {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Perks_SortTypeNewest");
            }
        }
    }
}
