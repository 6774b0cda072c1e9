namespace BradeNor.Resources {
    internal partial class Strings {
        internal static string Title_FormError {
            get {
                return ResourceManager.GetString("Title_FormError", resourceCulture);
            }
        }
        internal static string Message_RequiredFormFields {
            get {
                return ResourceManager.GetString("Message_RequiredFormFields", resourceCulture);
            }
        }
        internal static string Billing_RecurringPaymentMethod {
            get {
                return ResourceManager.GetString("Billing_RecurringPaymentMethod", resourceCulture);
            }
        }
        internal static string Billing_RecurringPaymentMethod_Description {
            get {
                return ResourceManager.GetString("Billing_RecurringPaymentMethod_Description", resourceCulture);
            }
        }
        internal static string Billing_BackupPaymentMethod {
            get {
                return ResourceManager.GetString("Billing_BackupPaymentMethod", resourceCulture);
            }
        }
        internal static string Billing_BackupPaymentMethod_Description {
            get {
                return ResourceManager.GetString("Billing_BackupPaymentMethod_Description", resourceCulture);
            }
        }
        internal static string Billing_PrepaidPaymentMethod {
            get {
                return ResourceManager.GetString("Billing_PrepaidPaymentMethod", resourceCulture);
            }
        }
        internal static string Billing_PrepaidPaymentMethod_Description {
            get {
                return ResourceManager.GetString("Billing_PrepaidPaymentMethod_Description", resourceCulture);
            }
        }
        internal static string Billing_AddPaymentMethod {
            get {
                return ResourceManager.GetString("Billing_AddPaymentMethod", resourceCulture);
            }
        }
        internal static string Billing_PaymentInRoute {
            get {
                return ResourceManager.GetString("Billing_PaymentInRoute", resourceCulture);
            }
        }
        internal static string Billing_CardDetails_Template {
            get {
                return ResourceManager.GetString("Billing_CardDetails_Template", resourceCulture);
            }
        }
        internal static string Billing_BankDetails_Template {
            get {
                return ResourceManager.GetString("Billing_BankDetails_Template", resourceCulture);
            }
        }
        internal static string PaymentPlanCreditCard {
            get {
                return ResourceManager.GetString("PaymentPlanCreditCard", resourceCulture);
            }
        }
        internal static string PaymentPlanSetUp {
            get {
                return ResourceManager.GetString("PaymentPlanSetUp", resourceCulture);
            }
        }
        internal static string Billing_AlertDraftPending {
            get {
                return ResourceManager.GetString("Billing_AlertDraftPending", resourceCulture);
            }
        }
        internal static string Billing_AlertExpired_Template {
            get {
                return ResourceManager.GetString("Billing_AlertExpired_Template", resourceCulture);
            }
        }
        internal static string Billing_AlertProblem_Template {
            get {
                return ResourceManager.GetString("Billing_AlertProblem_Template", resourceCulture);
            }
        }
        internal static string Billing_TotalBalance {
            get {
                return ResourceManager.GetString("Billing_TotalBalance", resourceCulture);
            }
        }
        internal static string Billing_MakeAPayment {
            get {
                return ResourceManager.GetString("Billing_MakeAPayment", resourceCulture);
            }
        }
        internal static string Billing_NextBill {
            get {
                return ResourceManager.GetString("Billing_NextBill", resourceCulture);
            }
        }
        internal static string Billing_BillingSummary {
            get {
                return ResourceManager.GetString("Billing_BillingSummary", resourceCulture);
            }
        }
        internal static string Billing_PaymentSummaryMonthlyFee {
            get {
                return ResourceManager.GetString("Billing_PaymentSummaryMonthlyFee", resourceCulture);
            }
        }
        internal static string Billing_PaymentSummaryMonthlyFeeDate {
            get {
                return ResourceManager.GetString("Billing_PaymentSummaryMonthlyFeeDate", resourceCulture);
            }
        }
        internal static string Billing_PaymentSummaryAnnualFee {
            get {
                return ResourceManager.GetString("Billing_PaymentSummaryAnnualFee", resourceCulture);
            }
        }
        internal static string Billing_PaymentSummaryAnnualFeeDate {
            get {
                return ResourceManager.GetString("Billing_PaymentSummaryAnnualFeeDate", resourceCulture);
            }
        }
        internal static string Billing_PaymentMethod_SecondLine {
            get {
                return ResourceManager.GetString("Billing_PaymentMethod_SecondLine", resourceCulture);
            }
        }
        internal static string Billing_MonthlyFee {
            get {
                return ResourceManager.GetString("Billing_MonthlyFee", resourceCulture);
            }
        }
        internal static string Billing_AnnualFee {
            get {
                return ResourceManager.GetString("Billing_AnnualFee", resourceCulture);
            }
        }
        internal static string Billing_SetAsRecurring {
            get {
                return ResourceManager.GetString("Billing_SetAsRecurring", resourceCulture);
            }
        }
        internal static string ErrorNameRequired {
            get {
                return ResourceManager.GetString("ErrorNameRequired", resourceCulture);
            }
        }
        internal static string ISO_20022_Name_Validation_Error {
            get {
                return ResourceManager.GetString("ISO_20022_Name_Validation_Error", resourceCulture);
            }
        }
        internal static string ErrorPromptForCardNumbers {
            get {
                return ResourceManager.GetString("ErrorPromptForCardNumbers", resourceCulture);
            }
        }
        internal static string ErrorInvalidCardNumber {
            get {
                return ResourceManager.GetString("ErrorInvalidCardNumber", resourceCulture);
            }
        }
        internal static string ErrorPromptForMonth {
            get {
                return ResourceManager.GetString("ErrorPromptForMonth", resourceCulture);
            }
        }
        internal static string ErrorPromptForYear {
            get {
                return ResourceManager.GetString("ErrorPromptForYear", resourceCulture);
            }
        }
        internal static string ErrorPromptForExpires {
            get {
                return ResourceManager.GetString("ErrorPromptForExpires", resourceCulture);
            }
        }
        internal static string ErrorInvalidExpires {
            get {
                return ResourceManager.GetString("ErrorInvalidExpires", resourceCulture);
            }
        }
        internal static string ErrorPromptForSecurityCode {
            get {
                return ResourceManager.GetString("ErrorPromptForSecurityCode", resourceCulture);
            }
        }
        internal static string ErrorInvalidSecurityCode {
            get {
                return ResourceManager.GetString("ErrorInvalidSecurityCode", resourceCulture);
            }
        }
        internal static string ErrorPromptForCardPostalCode {
            get {
                return ResourceManager.GetString("ErrorPromptForCardPostalCode", resourceCulture);
            }
        }
        internal static string Billing_InvalidAccountNumber {
            get {
                return ResourceManager.GetString("Billing_InvalidAccountNumber", resourceCulture);
            }
        }
        internal static string Billing_FirstName {
            get {
                return ResourceManager.GetString("Billing_FirstName", resourceCulture);
            }
        }
        internal static string Billing_LastName {
            get {
                return ResourceManager.GetString("Billing_LastName", resourceCulture);
            }
        }
        internal static string Billing_AccountNumber {
            get {
                return ResourceManager.GetString("Billing_AccountNumber", resourceCulture);
            }
        }
        internal static string Billing_ExpirationMonth {
            get {
                return ResourceManager.GetString("Billing_ExpirationMonth", resourceCulture);
            }
        }
        internal static string Billing_ExpirationYear {
            get {
                return ResourceManager.GetString("Billing_ExpirationYear", resourceCulture);
            }
        }
        internal static string Billing_SecurityCode {
            get {
                return ResourceManager.GetString("Billing_SecurityCode", resourceCulture);
            }
        }
        internal static string Billing_Save {
            get {
                return ResourceManager.GetString("Billing_Save", resourceCulture);
            }
        }
        internal static string Billing_PaymentHistory {
            get {
                return ResourceManager.GetString("Billing_PaymentHistory", resourceCulture);
            }
        }
        internal static string Billing_HistoryFilter_Payments {
            get {
                return ResourceManager.GetString("Billing_HistoryFilter_Payments", resourceCulture);
            }
        }
        internal static string Billing_HistoryFilter_MonthlyDues {
            get {
                return ResourceManager.GetString("Billing_HistoryFilter_MonthlyDues", resourceCulture);
            }
        }
        internal static string Billing_HistoryFilter_Fees {
            get {
                return ResourceManager.GetString("Billing_HistoryFilter_Fees", resourceCulture);
            }
        }
        internal static string Billing_HistoryYear {
            get {
                return ResourceManager.GetString("Billing_HistoryYear", resourceCulture);
            }
        }
        internal static string Billing_HistoryNoEntries {
            get {
                return ResourceManager.GetString("Billing_HistoryNoEntries", resourceCulture);
            }
        }
        internal static string Billing_Amount {
            get {
                return ResourceManager.GetString("Billing_Amount", resourceCulture);
            }
        }
        internal static string Billing_EnterAmount {
            get {
                return ResourceManager.GetString("Billing_EnterAmount", resourceCulture);
            }
        }
        internal static string Billing_AmountOverBalance {
            get {
                return ResourceManager.GetString("Billing_AmountOverBalance", resourceCulture);
            }
        }
        internal static string Billing_TermsApproval {
            get {
                return ResourceManager.GetString("Billing_TermsApproval", resourceCulture);
            }
        }
        internal static string Billing_AgreeToTerms {
            get {
                return ResourceManager.GetString("Billing_AgreeToTerms", resourceCulture);
            }
        }
        internal static string Billing_CardTypeNotAccepted {
            get {
                return ResourceManager.GetString("Billing_CardTypeNotAccepted", resourceCulture);
            }
        }
        internal static string Billing_SubmitPayment {
            get {
                return ResourceManager.GetString("Billing_SubmitPayment", resourceCulture);
            }
        }
        internal static string Billing_PaymentSuccessTitle {
            get {
                return ResourceManager.GetString("Billing_PaymentSuccessTitle", resourceCulture);
            }
        }
        internal static string Billing_PaymentSubmitted {
            get {
                return ResourceManager.GetString("Billing_PaymentSubmitted", resourceCulture);
            }
        }
        internal static string Billing_PaymentSubmittedRecurring {
            get {
                return ResourceManager.GetString("Billing_PaymentSubmittedRecurring", resourceCulture);
            }
        }
        internal static string Billing_ExpireDate {
            get {
                return ResourceManager.GetString("Billing_ExpireDate", resourceCulture);
            }
        }
        internal static string Billing_SetCardAsRecurring {
            get {
                return ResourceManager.GetString("Billing_SetCardAsRecurring", resourceCulture);
            }
        }
    }
}
