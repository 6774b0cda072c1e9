using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.DX.BillingInfo.Utils;

public static partial class BillingHelper
{
    /// <summary>
    /// The billing service's error codes and their messages, by the flow whose calls answer them.
    /// </summary>
    internal static IReadOnlyDictionary<ErrorsMapType, Dictionary<string, BssErrorModel>> ErrorsMaps { get; } = new Dictionary<ErrorsMapType, Dictionary<string, BssErrorModel>>
    {
        [ErrorsMapType.MakeAPayment] = _makeAPaymentErrorsMap,
        [ErrorsMapType.ClubBilling] = _recurringPaymentErrorsMap,
        [ErrorsMapType.AlternateBilling] = _alternatePaymentErrorsMap,
        [ErrorsMapType.CardOnFile] = _cardOnFilePaymentErrorsMap,
    };
}

public partial struct BssErrorModel
{
    /// <summary>
    /// The code's number where it differs from the code; none here, every code stands for itself.
    /// </summary>
    public string Number => null;

    public string Message => _errorText;

    public bool IsSuccessErrorCode => _isSuccessError;
}
