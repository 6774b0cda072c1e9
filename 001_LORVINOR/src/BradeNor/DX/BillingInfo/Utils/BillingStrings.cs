/*
 * Reads billing error texts from the app's string resources, with one read-only property per
 * error. Each property calls Get with no argument, and CallerMemberName fills in the property's
 * own name. Get adds the BillingError_ prefix to that name to form the resource key. The texts are
 * looked up on every read rather than cached, so they follow the UI culture that is current at
 * that moment.
 */
using BradeNor.Resources;

namespace BradeNor.DX.BillingInfo.Utils;

/// <summary>
/// The texts of the billing service's errors, from the app's string resources (BillingError_NAME).
/// </summary>
public static class BillingStrings
{
    /// <summary>
    /// Renaming any of these properties changes the resource key it reads, so the resource entry
    /// must be renamed with it.
    /// </summary>
    public static string Error_BlankValues => Get();
    public static string Error_CCOnboardingFailed => Get();
    public static string Error_CCOnboardingValFailed => Get();
    public static string Error_CCValidationFailed => Get();
    public static string Error_CUSTOMER_DEACT => Get();
    public static string Error_CardNumberCardTokenExists => Get();
    public static string Error_CardNumberExpired => Get();
    public static string Error_CardNumberServiceError => Get();
    public static string Error_DeclinedBalance => Get();
    public static string Error_DupPmts => Get();
    public static string Error_ExpiredDateInvalid => Get();
    public static string Error_FailedToLinkConsCashProfile => Get();
    public static string Error_Generic => Get();
    public static string Error_GenericWithClubLogin => Get();
    public static string Error_InvalidCreditCard => Get();
    public static string Error_LoginDetails => Get();
    public static string Error_MEMBER_TERMED => Get();
    public static string Error_MaxPmtsInDay => Get();
    public static string Error_MinBalance => Get();
    public static string Error_NoPaymentMethodOnFile => Get();
    public static string Error_NoPaymentsFlag => Get();
    public static string Error_OnboardingFail => Get();
    public static string Error_PaymentEqualsZero => Get();
    public static string Error_PaymentLessThanZero => Get();
    public static string Error_PaymentMoreDueAmount => Get();
    public static string Error_PaymentOptionAddDeleteFail => Get();
    public static string Error_PaymentTokenInvalid => Get();
    public static string Error_PmtAmountInvalid => Get();
    public static string Error_PmtReferenceNumUniq => Get();
    public static string Error_PrevPmtUnsetld => Get();
    public static string Error_PrimaryPayOptionSetFail => Get();
    public static string Error_WalletPayStatusInvalid => Get();
    /// <summary>
    /// The whole property name is used, so RecurringPayment_Error_Unexpected reads
    /// BillingError_RecurringPayment_Error_Unexpected.
    /// </summary>
    public static string RecurringPayment_Error_CardNumberExpired => Get();
    public static string RecurringPayment_Error_CardNumberInvalid => Get();
    public static string RecurringPayment_Error_CodeNoBill833 => Get();
    public static string RecurringPayment_Error_DupYLAccount => Get();
    public static string RecurringPayment_Error_ExistClubAccNumber => Get();
    public static string RecurringPayment_Error_ExistPrimaryPaymentMethod => Get();
    public static string RecurringPayment_Error_InvalidBank => Get();
    public static string RecurringPayment_Error_PaymentsNotAllowed => Get();
    public static string RecurringPayment_Error_RCAccountNumberValidationFailed => Get();
    public static string RecurringPayment_Error_RCBusinessStrategyValidationFailed => Get();
    public static string RecurringPayment_Error_RCErrorOccured => Get();
    public static string RecurringPayment_Error_RCPaymentCardTypeValidationFailed => Get();
    public static string RecurringPayment_Error_RcEnrollACHFailed => Get();
    public static string RecurringPayment_Error_RcEnrollCCFailed => Get();
    public static string RecurringPayment_Error_ServiceUnvlblUknwnErr => Get();
    public static string RecurringPayment_Error_Unexpected => Get();
    public static string RecurringPayment_Error_ValidationFailed => Get();

    /// <summary>
    /// For example, Error_Generic reads the key BillingError_Error_Generic.
    /// ResourceManager.GetString returns null when no resource has that key, so a missing entry
    /// yields null rather than an exception. With no culture passed, the current UI culture picks
    /// the translation.
    /// </summary>
    static string Get([System.Runtime.CompilerServices.CallerMemberName] string name = null) => Strings.ResourceManager.GetString("BillingError_" + name);
}
