using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.PFXModels.Constants;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Forms.DX;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.DX.BillingInfo.Models;
using CommunityToolkit.Mvvm.Messaging;

namespace BradeNor.DX.BillingInfo.Utils;

/// <summary>
/// Turns service error codes into user-facing messages, with one lookup table per payment flow.
/// </summary>
public static partial class BillingHelper
{
    #region Private Static Members
    /// <summary>
    /// Keys are service error codes for a one-off payment. Several codes share one message, so the
    /// message alone does not identify the code. Every key in a dictionary initializer must be
    /// distinct: a repeated code constant throws when the type initializes, and then every use of
    /// BillingHelper fails.
    /// </summary>
    private static readonly Dictionary<string, BssErrorModel> _makeAPaymentErrorsMap = new()
    {
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NO_BILL_833, new BssErrorModel{ ErrorText = BillingStrings.Error_Generic }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NO_PAYMENTS_ALLOWED_ON_ACCOUNT, new BssErrorModel{ ErrorText = BillingStrings.Error_NoPaymentsFlag }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NONZERO_POSTPAID_AMOUNT, new BssErrorModel{ ErrorText = BillingStrings.Error_MinBalance }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_UNIQUE_REFERENCE_PAY_NUM, new BssErrorModel{ ErrorText = BillingStrings.Error_PmtReferenceNumUniq }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_INVALID_PAYMENT_AMOUNT, new BssErrorModel{ ErrorText = BillingStrings.Error_PmtAmountInvalid }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_TOO_MANY_PAYMENTS_DAY, new BssErrorModel{ ErrorText = BillingStrings.Error_MaxPmtsInDay }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_PREV_UNSETTLED_PAYMENT, new BssErrorModel{ ErrorText = BillingStrings.Error_PrevPmtUnsetld }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_MULTIPLE_PAY_REQ_WITH_TEXT, new BssErrorModel{ ErrorText = BillingStrings.Error_DupPmts }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_CREDIT_CARD_DECLINE_HOST_RESPONSE_993, new BssErrorModel{ ErrorText = BillingStrings.Error_DeclinedBalance }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_CREDIT_CARD_DECLINE, new BssErrorModel{ ErrorText = BillingStrings.Error_DeclinedBalance }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_CREDIT_CARD_DECLINE_2, new BssErrorModel{ ErrorText = BillingStrings.Error_DeclinedBalance }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_CREDIT_CARD_DECLINE_46, new BssErrorModel{ ErrorText = BillingStrings.Error_DeclinedBalance }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NO_BILL, new BssErrorModel{ ErrorText = BillingStrings.Error_Generic }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_AMOUNT_DUE_LESS_THEN_ZERO, new BssErrorModel{ ErrorText = BillingStrings.Error_PaymentLessThanZero }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_AMOUNT_DUE_EQ_ZERO, new BssErrorModel{ ErrorText = BillingStrings.Error_PaymentEqualsZero }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_AMOUNT_DUE_MORE_THEN_DUE_AMOUNT, new BssErrorModel{ ErrorText = BillingStrings.Error_PaymentMoreDueAmount }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NO_PRIMARY_BANKING_ON_FILE_SPONSOR, new BssErrorModel{ ErrorText = BillingStrings.Error_NoPaymentMethodOnFile }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_335_CUSTOMER_DEACT, new BssErrorModel{ ErrorText = BillingStrings.Error_CUSTOMER_DEACT }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_226_SRV_AGMNT_EXP, new BssErrorModel{ ErrorText = BillingStrings.Error_GenericWithClubLogin }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_388_SRV_AGMNT_EXP_STAFF, new BssErrorModel{ ErrorText = BillingStrings.Error_GenericWithClubLogin }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_242_MEMBER_TERMED, new BssErrorModel{ ErrorText = BillingStrings.Error_MEMBER_TERMED }},
        {KnownFunctionCodes.MakeAPayment.ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION, new BssErrorModel{ ErrorText = BillingStrings.Error_Generic }}
    };

    /// <summary>
    /// Recurring-payment codes use recurring-specific texts. The same code constant names as the
    /// one-off table are separate members here, so the tables can differ per flow.
    /// </summary>
    private static readonly Dictionary<string, BssErrorModel> _recurringPaymentErrorsMap = new()
    {
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_NO_BILL_833, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_CodeNoBill833 }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_PAYMENTS_FLAG_N, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_PaymentsNotAllowed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_EXIST_PRIMARY_PAYMENT_METHOD, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_ExistPrimaryPaymentMethod }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_INVALID_BANK_ROUTING_STRING, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_InvalidBank }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_EXISTED_CLUB_ACCOUNT_NUMBER, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_ExistClubAccNumber }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_VALIDATION_FAILED, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_ValidationFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_DUPLICATE_YELLOW_NEX_ACCOUNT, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_DupYLAccount }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_CREDIT_CARD_INVALID, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_CardNumberInvalid }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_CREDIT_CARD_EXPIRED, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_CardNumberExpired }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_NO_BILL, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_CodeNoBill833 }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_RC_ENROLL_CC_FAILED, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RcEnrollCCFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_RC_ENROLL_ACH_FAILED, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RcEnrollACHFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_SERVICE_UNAVAILABLE, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_ServiceUnvlblUknwnErr }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_RC_ERROR, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RCErrorOccured }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_INVALID_ACCOUNT, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RCAccountNumberValidationFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_INVALID_BUSINESS_STRATEGY, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RCBusinessStrategyValidationFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_INVALID_CARD_TYPE, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_RCPaymentCardTypeValidationFailed }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_BASE_EXCEL_ERROR, new BssErrorModel{ ErrorText = BillingStrings.RecurringPayment_Error_Unexpected }},
        {KnownFunctionCodes.RecurringPaymentConstants.ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION, new BssErrorModel{ ErrorText = BillingStrings.Error_Generic }}
    };

    /// <summary>
    /// Unlike the other tables, these keys are message constants (ERROR_MSG_*) rather than codes,
    /// so the matching must use the text the service returns.
    /// </summary>
    private static readonly Dictionary<string, BssErrorModel> _alternatePaymentErrorsMap = new()
    {
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_CREDIT_CARD_DECLINED, new BssErrorModel{ ErrorText = BillingStrings.Error_LoginDetails }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_MULTIPLE_TOKENS, new BssErrorModel{ ErrorText = BillingStrings.Error_CCOnboardingValFailed }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_NULL_BLANK_NUMBERS, new BssErrorModel{ ErrorText = BillingStrings.Error_BlankValues }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_UNABLE_TO_ONBOARD, new BssErrorModel{ ErrorText = BillingStrings.Error_OnboardingFail }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_PAYMENT_OBJECT_INVALID, new BssErrorModel{ ErrorText = BillingStrings.Error_PaymentTokenInvalid }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_NO_PAYMENT_OBJECT, new BssErrorModel{ ErrorText = BillingStrings.Error_CCOnboardingFailed }},
        {KnownFunctionCodes.AlternatePaymentConstants.ERROR_MSG_WP_INVALID_STATUS, new BssErrorModel{ ErrorText = BillingStrings.Error_WalletPayStatusInvalid }}
    };

    /// <summary>
    /// Errors from adding, deleting or changing the primary status of a card or bank on file.
    /// </summary>
    private static readonly Dictionary<string, BssErrorModel> _cardOnFilePaymentErrorsMap = new()
    {
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CARD_EXPIRATOIN_ERROR_MSG, new BssErrorModel{ ErrorText = BillingStrings.Error_CardNumberExpired }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CARD_SERVICE_ERROR_MSG, new BssErrorModel{ ErrorText = BillingStrings.Error_CardNumberServiceError }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_EXISTENT_CARD_TOKEN, new BssErrorModel{ ErrorText = BillingStrings.Error_CardNumberCardTokenExists }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CANNOT_SET_TOKEN_AS_PRIMARY, new BssErrorModel{ ErrorText = BillingStrings.Error_PrimaryPayOptionSetFail }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CANNOT_SET_BANK_AS_PRIMARY, new BssErrorModel{ ErrorText = BillingStrings.Error_PrimaryPayOptionSetFail }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CANNOT_ADD_CONSUMER_RELATED_TABLE, new BssErrorModel{ ErrorText = BillingStrings.Error_FailedToLinkConsCashProfile }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_IVALID_CREDIT_CARD_FORMAT, new BssErrorModel{ ErrorText = BillingStrings.Error_InvalidCreditCard }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_IVALID_EXPIRED_DATE, new BssErrorModel{ ErrorText = BillingStrings.Error_ExpiredDateInvalid }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_NO_PRIMARY_BANK_ON_FILE, new BssErrorModel{ ErrorText = BillingStrings.Error_NoPaymentMethodOnFile }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_AP_CANNOT_ADD_CARD_VALIDATION_INCOMPLETE, new BssErrorModel{ ErrorText = BillingStrings.Error_CCValidationFailed }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_FUNCTION_EXECUTION_FAIL, new BssErrorModel{ ErrorText = BillingStrings.Error_PaymentOptionAddDeleteFail }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_335_CUSTOMER_DEACT, new BssErrorModel{ ErrorText = BillingStrings.Error_CUSTOMER_DEACT }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_226_SRV_AGMNT_EXP, new BssErrorModel{ ErrorText = BillingStrings.Error_GenericWithClubLogin }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_388_SRV_AGMNT_EXP_STAFF, new BssErrorModel{ ErrorText = BillingStrings.Error_GenericWithClubLogin }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_242_MEMBER_TERMED, new BssErrorModel{ ErrorText = BillingStrings.Error_MEMBER_TERMED }},
        {KnownFunctionCodes.CardOnFile.ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION, new BssErrorModel{ ErrorText = BillingStrings.Error_Generic }}
    };
    #endregion

    #region Properties
    /// <summary>
    /// These are resolved from the service provider on every access rather than cached, so each
    /// read reflects the current registration.
    /// </summary>
    private static ICommonServices CommonServices => MauiProgram.Services.GetService<ICommonServices>();
    private static IShareCheckinHelper ShareCheckinHelper => MauiProgram.Services.GetService<IShareCheckinHelper>();
    private static IUserManager UserManager => MauiProgram.Services.GetService<IUserManager>();
    #endregion
}

/// <summary>
/// A value type: copies are independent, so changing a copy taken from a map leaves the stored
/// entry as it was.
/// </summary>
public struct BssErrorModel
{
    private string _errorText;
    /// <summary>
    /// Lets an entry mark a code the service reports as an error but which counts as success.
    /// </summary>
    private bool _isSuccessError;
    public string ErrorText
    {
        set
        {
            _errorText = value;
        }
    }

    public bool IsSuccessError
    {
        set
        {
            _isSuccessError = value;
        }
    }
}
