namespace BradeNor.Resources {
    internal partial class Strings {
        internal static string BackupPaymentProcessingIssue {
            get {
                return ResourceManager.GetString("BackupPaymentProcessingIssue", resourceCulture);
            }
        }
        internal static string Perks_SortTypeRecommended {
            get {
                return ResourceManager.GetString("Perks_SortTypeRecommended", resourceCulture);
            }
        }
        internal static string Perks_SortTypeRelevance {
            get {
                return ResourceManager.GetString("Perks_SortTypeRelevance", resourceCulture);
            }
        }
        internal static string WithText {
            get {
                return ResourceManager.GetString("WithText", resourceCulture);
            }
        }
        internal static string Auth0_WebFlowPopup_Title {
            get {
                return ResourceManager.GetString("Auth0_WebFlowPopup_Title", resourceCulture);
            }
        }
        internal static string Auth0_WebFlowPopup_Message {
            get {
                return ResourceManager.GetString("Auth0_WebFlowPopup_Message", resourceCulture);
            }
        }
        internal static string ReadMoreText {
            get {
                return ResourceManager.GetString("ReadMoreText", resourceCulture);
            }
        }
        internal static string SomethingWentWrongBSSText {
            get {
                return ResourceManager.GetString("SomethingWentWrongBSSText", resourceCulture);
            }
        }
        internal static string PaymentMethodNotSupportedBSSText {
            get {
                return ResourceManager.GetString("PaymentMethodNotSupportedBSSText", resourceCulture);
            }
        }
        internal static string CreditCardNotSupportedBSSText {
            get {
                return ResourceManager.GetString("CreditCardNotSupportedBSSText", resourceCulture);
            }
        }
        internal static string CreditCardPaymentFailedBSSText {
            get {
                return ResourceManager.GetString("CreditCardPaymentFailedBSSText", resourceCulture);
            }
        }
        internal static string PaymentMethodUpdateFailedBSSText {
            get {
                return ResourceManager.GetString("PaymentMethodUpdateFailedBSSText", resourceCulture);
            }
        }
        internal static string ContractsFilesErrorDialogTitle {
            get {
                return ResourceManager.GetString("ContractsFilesErrorDialogTitle", resourceCulture);
            }
        }
        internal static string ContractsFilesErrorDialogMessage {
            get {
                return ResourceManager.GetString("ContractsFilesErrorDialogMessage", resourceCulture);
            }
        }
        internal static string UnableSaveWorkoutMessage {
            get {
                return ResourceManager.GetString("UnableSaveWorkoutMessage", resourceCulture);
            }
        }
        internal static string Amenity_MotivatingPrograms_Text {
            get {
                return ResourceManager.GetString("Amenity_MotivatingPrograms_Text", resourceCulture);
            }
        }
        internal static string FreeMonthTreatmentJanuarySaleText {
            get {
                return ResourceManager.GetString("FreeMonthTreatmentJanuarySaleText", resourceCulture);
            }
        }
        internal static string NumberWordText1 {
            get {
                return ResourceManager.GetString("NumberWordText1", resourceCulture);
            }
        }
        internal static string NumberWordText2 {
            get {
                return ResourceManager.GetString("NumberWordText2", resourceCulture);
            }
        }
        internal static string NumberWordText3 {
            get {
                return ResourceManager.GetString("NumberWordText3", resourceCulture);
            }
        }
        internal static string NumberWordText4 {
            get {
                return ResourceManager.GetString("NumberWordText4", resourceCulture);
            }
        }
        internal static string NumberWordText5 {
            get {
                return ResourceManager.GetString("NumberWordText5", resourceCulture);
            }
        }
        internal static string NumberWordText6 {
            get {
                return ResourceManager.GetString("NumberWordText6", resourceCulture);
            }
        }
        internal static string NumberWordText7 {
            get {
                return ResourceManager.GetString("NumberWordText7", resourceCulture);
            }
        }
        internal static string NumberWordText8 {
            get {
                return ResourceManager.GetString("NumberWordText8", resourceCulture);
            }
        }
        internal static string NumberWordText9 {
            get {
                return ResourceManager.GetString("NumberWordText9", resourceCulture);
            }
        }
        internal static string NumberWordText10 {
            get {
                return ResourceManager.GetString("NumberWordText10", resourceCulture);
            }
        }
        internal static string NumberWordText11 {
            get {
                return ResourceManager.GetString("NumberWordText11", resourceCulture);
            }
        }
        internal static string NumberWordText12 {
            get {
                return ResourceManager.GetString("NumberWordText12", resourceCulture);
            }
        }
        internal static string BssSuccessPaymentAddUpdateDescription {
            get {
                return ResourceManager.GetString("BssSuccessPaymentAddUpdateDescription", resourceCulture);
            }
        }
        internal static string BssSuccessPaymentAddTitle {
            get {
                return ResourceManager.GetString("BssSuccessPaymentAddTitle", resourceCulture);
            }
        }
        internal static string BssSuccessPaymentUpdateTitle {
            get {
                return ResourceManager.GetString("BssSuccessPaymentUpdateTitle", resourceCulture);
            }
        }
        internal static string BssSuccessPaymentDescription {
            get {
                return ResourceManager.GetString("BssSuccessPaymentDescription", resourceCulture);
            }
        }
        internal static string OurMission {
            get {
                return ResourceManager.GetString("OurMission", resourceCulture);
            }
        }
        internal static string OurMissionDescription {
            get {
                return ResourceManager.GetString("OurMissionDescription", resourceCulture);
            }
        }
        internal static string MobileAppLoginText {
            get {
                return ResourceManager.GetString("MobileAppLoginText", resourceCulture);
            }
        }
        internal static string AppFeaturesText {
            get {
                return ResourceManager.GetString("AppFeaturesText", resourceCulture);
            }
        }
        internal static string DayPassText {
            get {
                return ResourceManager.GetString("DayPassText", resourceCulture);
            }
        }
        internal static string SingleDevicePopupTitle {
            get {
                return ResourceManager.GetString("SingleDevicePopupTitle", resourceCulture);
            }
        }
        internal static string SingleDevicePopupMessage {
            get {
                return ResourceManager.GetString("SingleDevicePopupMessage", resourceCulture);
            }
        }
        internal static string ReferAFriendEarnText {
            get {
                return ResourceManager.GetString("ReferAFriendEarnText", resourceCulture);
            }
        }
        internal static string RecurringWarning_Value {
            get {
                return ResourceManager.GetString("RecurringWarning_Value", resourceCulture);
            }
        }
        internal static string BackupWarning_Value {
            get {
                return ResourceManager.GetString("BackupWarning_Value", resourceCulture);
            }
        }
        internal static string InClubWarning_Value {
            get {
                return ResourceManager.GetString("InClubWarning_Value", resourceCulture);
            }
        }
        internal static string CreditCardHasExpiredUpdate_Template {
            get {
                return ResourceManager.GetString("CreditCardHasExpiredUpdate_Template", resourceCulture);
            }
        }
        internal static string CreditCardExpiringUpdate_Template {
            get {
                return ResourceManager.GetString("CreditCardExpiringUpdate_Template", resourceCulture);
            }
        }
        internal static string CreditCardHasExpiredNotice_Template {
            get {
                return ResourceManager.GetString("CreditCardHasExpiredNotice_Template", resourceCulture);
            }
        }
        internal static string CreditCardExpiringNotice_Template {
            get {
                return ResourceManager.GetString("CreditCardExpiringNotice_Template", resourceCulture);
            }
        }
        internal static string CreditCardHasExpiredPopupText_Template {
            get {
                return ResourceManager.GetString("CreditCardHasExpiredPopupText_Template", resourceCulture);
            }
        }
        internal static string InClubCreditCardHasExpiredPopupText {
            get {
                return ResourceManager.GetString("InClubCreditCardHasExpiredPopupText", resourceCulture);
            }
        }
        internal static string CreditCardExpiringPopupText_Template {
            get {
                return ResourceManager.GetString("CreditCardExpiringPopupText_Template", resourceCulture);
            }
        }
        internal static string WorkoutCompletedPart1 {
            get {
                return ResourceManager.GetString("WorkoutCompletedPart1", resourceCulture);
            }
        }
        internal static string WorkoutCompletedPart2 {
            get {
                return ResourceManager.GetString("WorkoutCompletedPart2", resourceCulture);
            }
        }
        internal static string WorkoutPartiallyCompletedPart2 {
            get {
                return ResourceManager.GetString("WorkoutPartiallyCompletedPart2", resourceCulture);
            }
        }
        internal static string WorkoutCompletedPart3 {
            get {
                return ResourceManager.GetString("WorkoutCompletedPart3", resourceCulture);
            }
        }
        internal static string Amenity_BCHLTanning_Text {
            get {
                return ResourceManager.GetString("Amenity_BCHLTanning_Text", resourceCulture);
            }
        }
        internal static string Amenity_BCTLTanning_Text {
            get {
                return ResourceManager.GetString("Amenity_BCTLTanning_Text", resourceCulture);
            }
        }
        internal static string Amenity_BCHLTanning_Description {
            get {
                return ResourceManager.GetString("Amenity_BCHLTanning_Description", resourceCulture);
            }
        }
        internal static string Amenity_BCTLTanning_Description {
            get {
                return ResourceManager.GetString("Amenity_BCTLTanning_Description", resourceCulture);
            }
        }
        internal static string SurveyEnjoyWorkout {
            get {
                return ResourceManager.GetString("SurveyEnjoyWorkout", resourceCulture);
            }
        }
        internal static string SurveyDifficultLevelAccurate {
            get {
                return ResourceManager.GetString("SurveyDifficultLevelAccurate", resourceCulture);
            }
        }
        internal static string SurveyRateTrainer {
            get {
                return ResourceManager.GetString("SurveyRateTrainer", resourceCulture);
            }
        }
        internal static string SurveyTellMore {
            get {
                return ResourceManager.GetString("SurveyTellMore", resourceCulture);
            }
        }
        internal static string SurveyEmailUs {
            get {
                return ResourceManager.GetString("SurveyEmailUs", resourceCulture);
            }
        }
        internal static string BSSMakeAPaymentSpinnerMessage {
            get {
                return ResourceManager.GetString("BSSMakeAPaymentSpinnerMessage", resourceCulture);
            }
        }
        internal static string DX_AccountDeletion_BottomActionBar_ButtonLeftText_Delete {
            get {
                return ResourceManager.GetString("DX_AccountDeletion_BottomActionBar_ButtonLeftText_Delete", resourceCulture);
            }
        }
        internal static string DX_AccountDeletion_BottomActionBar_ButtonRightText_Cancel {
            get {
                return ResourceManager.GetString("DX_AccountDeletion_BottomActionBar_ButtonRightText_Cancel", resourceCulture);
            }
        }
        internal static string VerifyEmail_IVerified {
            get {
                return ResourceManager.GetString("VerifyEmail_IVerified", resourceCulture);
            }
        }
        internal static string VerifyEmail_Resend {
            get {
                return ResourceManager.GetString("VerifyEmail_Resend", resourceCulture);
            }
        }
        internal static string VerifyEmail_NotVerifiedYet {
            get {
                return ResourceManager.GetString("VerifyEmail_NotVerifiedYet", resourceCulture);
            }
        }
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        internal static string ButtonDownload {
            get {
                return ResourceManager.GetString("ButtonDownload", resourceCulture);
            }
        }
        internal static string PdfReportDownloadButton {
            get {
                return ResourceManager.GetString("PdfReportDownloadButton", resourceCulture);
            }
        }
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        internal static string ErrorMatchPassword {
            get {
                return ResourceManager.GetString("ErrorMatchPassword", resourceCulture);
            }
        }
    }
}
