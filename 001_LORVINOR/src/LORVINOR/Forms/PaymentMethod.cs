/*
 * Payment kinds, each tagged with a value: CreditCard is CCD, Bank is EFT.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms
{
    public enum PaymentMethod
    {
        [EnumHelper(Value = "CCD")]
        CreditCard,

        [EnumHelper(Value = "EFT")]
        Bank,
    }
}
