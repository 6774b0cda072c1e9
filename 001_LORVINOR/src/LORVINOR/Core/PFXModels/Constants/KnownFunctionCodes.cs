/*
 * Groups the error codes and messages the billing service returns, by the kind of call that
 * returns them, so callers can compare a response's code with a named constant. Many values repeat
 * across groups, such as the numeric 335, 226, 388 and 242 codes and NO_RIGHTS_TO_SUBSCRIPTION. A
 * value alone therefore does not tell which call it came from; the caller chooses the group for
 * the call it made. Some codes are numeric strings and others are words, but all are plain
 * strings.
 */
namespace LORVINOR.Core.PFXModels.Constants
{
    /// <summary>
    /// The error codes the billing service answers with, by the call they come from; a code stands for itself.
    /// </summary>
    public static class KnownFunctionCodes
    {
        /// <summary>
        /// Codes the service answers a one-off payment with.
        /// </summary>
        public static class MakeAPayment
        {
            /// <summary>
            /// This numeric code and NO_BILL further down are two different strings, so a
            /// comparison against one never matches the other.
            /// </summary>
            public const string ERROR_CODE_NO_BILL_833 = "833";
            public const string ERROR_CODE_NO_PAYMENTS_ALLOWED_ON_ACCOUNT = "NO_PAYMENTS_ALLOWED_ON_ACCOUNT";
            public const string ERROR_CODE_NONZERO_POSTPAID_AMOUNT = "NONZERO_POSTPAID_AMOUNT";
            public const string ERROR_CODE_UNIQUE_REFERENCE_PAY_NUM = "UNIQUE_REFERENCE_PAY_NUM";
            public const string ERROR_CODE_INVALID_PAYMENT_AMOUNT = "INVALID_PAYMENT_AMOUNT";
            public const string ERROR_CODE_TOO_MANY_PAYMENTS_DAY = "TOO_MANY_PAYMENTS_DAY";
            public const string ERROR_CODE_PREV_UNSETTLED_PAYMENT = "PREV_UNSETTLED_PAYMENT";
            public const string ERROR_CODE_MULTIPLE_PAY_REQ_WITH_TEXT = "MULTIPLE_PAY_REQ_WITH_TEXT";
            /// <summary>
            /// The group holds four decline constants as distinct strings: this one, the two named
            /// ones and 46. A single equality test matches only one of them.
            /// </summary>
            public const string ERROR_CODE_CREDIT_CARD_DECLINE_HOST_RESPONSE_993 = "993";
            public const string ERROR_CODE_CREDIT_CARD_DECLINE = "CREDIT_CARD_DECLINE";
            public const string ERROR_CODE_CREDIT_CARD_DECLINE_2 = "CREDIT_CARD_DECLINE_2";
            public const string ERROR_CODE_CREDIT_CARD_DECLINE_46 = "46";
            public const string ERROR_CODE_NO_BILL = "NO_BILL";
            public const string ERROR_CODE_AMOUNT_DUE_LESS_THEN_ZERO = "AMOUNT_DUE_LESS_THEN_ZERO";
            public const string ERROR_CODE_AMOUNT_DUE_EQ_ZERO = "AMOUNT_DUE_EQ_ZERO";
            public const string ERROR_CODE_AMOUNT_DUE_MORE_THEN_DUE_AMOUNT = "AMOUNT_DUE_MORE_THEN_DUE_AMOUNT";
            public const string ERROR_CODE_NO_PRIMARY_BANKING_ON_FILE_SPONSOR = "NO_PRIMARY_BANKING_ON_FILE_SPONSOR";
            /// <summary>
            /// These four numeric codes repeat with the same values in CardOnFile. Because they are
            /// const, each copy is compiled into its callers, so editing one group leaves code that
            /// uses the other unchanged.
            /// </summary>
            public const string ERROR_CODE_335_CUSTOMER_DEACT = "335";
            public const string ERROR_CODE_226_SRV_AGMNT_EXP = "226";
            public const string ERROR_CODE_388_SRV_AGMNT_EXP_STAFF = "388";
            public const string ERROR_CODE_242_MEMBER_TERMED = "242";
            /// <summary>
            /// This same string ends all three code groups, so a match on it alone cannot tell a
            /// payment, a recurring set-up and a card change apart.
            /// </summary>
            public const string ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION = "NO_RIGHTS_TO_SUBSCRIPTION";
        }

        /// <summary>
        /// Codes the service answers a recurring payment set-up with.
        /// </summary>
        public static class RecurringPaymentConstants
        {
            /// <summary>
            /// This has the same value as MakeAPayment's 833, and NO_BILL below also matches
            /// MakeAPayment's, so these codes are shared between one-off and recurring payments.
            /// </summary>
            public const string ERROR_CODE_NO_BILL_833 = "833";
            public const string ERROR_CODE_PAYMENTS_FLAG_N = "PAYMENTS_FLAG_N";
            public const string ERROR_CODE_EXIST_PRIMARY_PAYMENT_METHOD = "EXIST_PRIMARY_PAYMENT_METHOD";
            public const string ERROR_CODE_INVALID_BANK_ROUTING_STRING = "INVALID_BANK_ROUTING_STRING";
            public const string ERROR_CODE_EXISTED_CLUB_ACCOUNT_NUMBER = "EXISTED_CLUB_ACCOUNT_NUMBER";
            public const string ERROR_CODE_VALIDATION_FAILED = "VALIDATION_FAILED";
            public const string ERROR_CODE_DUPLICATE_YELLOW_NEX_ACCOUNT = "DUPLICATE_YELLOW_NEX_ACCOUNT";
            /// <summary>
            /// Card problems come as separate invalid and expired values, besides INVALID_CARD_TYPE
            /// further down.
            /// </summary>
            public const string ERROR_CODE_CREDIT_CARD_INVALID = "CREDIT_CARD_INVALID";
            public const string ERROR_CODE_CREDIT_CARD_EXPIRED = "CREDIT_CARD_EXPIRED";
            public const string ERROR_CODE_NO_BILL = "NO_BILL";
            public const string ERROR_CODE_RC_ENROLL_CC_FAILED = "RC_ENROLL_CC_FAILED";
            public const string ERROR_CODE_RC_ENROLL_ACH_FAILED = "RC_ENROLL_ACH_FAILED";
            public const string ERROR_CODE_SERVICE_UNAVAILABLE = "SERVICE_UNAVAILABLE";
            public const string ERROR_CODE_RC_ERROR = "RC_ERROR";
            public const string ERROR_CODE_INVALID_ACCOUNT = "INVALID_ACCOUNT";
            public const string ERROR_CODE_INVALID_BUSINESS_STRATEGY = "INVALID_BUSINESS_STRATEGY";
            public const string ERROR_CODE_INVALID_CARD_TYPE = "INVALID_CARD_TYPE";
            public const string ERROR_CODE_BASE_EXCEL_ERROR = "BASE_EXCEL_ERROR";
            public const string ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION = "NO_RIGHTS_TO_SUBSCRIPTION";
        }

        /// <summary>
        /// Messages the service answers a wallet payment with.
        /// </summary>
        public static class AlternatePaymentConstants
        {
            /// <summary>
            /// Unlike the other groups, these are readable messages rather than codes. Under
            /// ordinary string comparison they match only text with the same wording and letter
            /// case.
            /// </summary>
            public const string ERROR_MSG_CREDIT_CARD_DECLINED = "Credit card declined";
            public const string ERROR_MSG_MULTIPLE_TOKENS = "Multiple tokens";
            public const string ERROR_MSG_NULL_BLANK_NUMBERS = "Null blank numbers";
            public const string ERROR_MSG_UNABLE_TO_ONBOARD = "Unable to onboard";
            public const string ERROR_MSG_PAYMENT_OBJECT_INVALID = "Payment object invalid";
            public const string ERROR_MSG_NO_PAYMENT_OBJECT = "No payment object";
            public const string ERROR_MSG_WP_INVALID_STATUS = "Wp invalid status";
        }

        /// <summary>
        /// Codes the service answers a change of the cards and bank accounts on file with.
        /// </summary>
        public static class CardOnFile
        {
            /// <summary>
            /// The AP_ prefix is part of the constant names only; none of the values carry it.
            /// </summary>
            public const string ERROR_CODE_AP_CARD_EXPIRATOIN_ERROR_MSG = "CARD_EXPIRATOIN_ERROR_MSG";
            public const string ERROR_CODE_AP_CARD_SERVICE_ERROR_MSG = "CARD_SERVICE_ERROR_MSG";
            public const string ERROR_CODE_AP_EXISTENT_CARD_TOKEN = "EXISTENT_CARD_TOKEN";
            public const string ERROR_CODE_AP_CANNOT_SET_TOKEN_AS_PRIMARY = "CANNOT_SET_TOKEN_AS_PRIMARY";
            public const string ERROR_CODE_AP_CANNOT_SET_BANK_AS_PRIMARY = "CANNOT_SET_BANK_AS_PRIMARY";
            public const string ERROR_CODE_AP_CANNOT_ADD_CONSUMER_RELATED_TABLE = "CANNOT_ADD_CONSUMER_RELATED_TABLE";
            public const string ERROR_CODE_AP_IVALID_CREDIT_CARD_FORMAT = "IVALID_CREDIT_CARD_FORMAT";
            public const string ERROR_CODE_AP_IVALID_EXPIRED_DATE = "IVALID_EXPIRED_DATE";
            public const string ERROR_CODE_AP_NO_PRIMARY_BANK_ON_FILE = "NO_PRIMARY_BANK_ON_FILE";
            public const string ERROR_CODE_AP_CANNOT_ADD_CARD_VALIDATION_INCOMPLETE = "CANNOT_ADD_CARD_VALIDATION_INCOMPLETE";
            public const string ERROR_CODE_FUNCTION_EXECUTION_FAIL = "FUNCTION_EXECUTION_FAIL";
            /// <summary>
            /// These repeat MakeAPayment's values exactly, so a value found here can just as well
            /// come from a payment call.
            /// </summary>
            public const string ERROR_CODE_335_CUSTOMER_DEACT = "335";
            public const string ERROR_CODE_226_SRV_AGMNT_EXP = "226";
            public const string ERROR_CODE_388_SRV_AGMNT_EXP_STAFF = "388";
            public const string ERROR_CODE_242_MEMBER_TERMED = "242";
            public const string ERROR_CODE_NO_RIGHTS_TO_SUBSCRIPTION = "NO_RIGHTS_TO_SUBSCRIPTION";
        }
    }
}
