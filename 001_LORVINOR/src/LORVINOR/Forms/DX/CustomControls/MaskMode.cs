/*
 * Entry masks for card date and number, phone and zip code; None is 0.
 */
namespace LORVINOR.Forms.DX.CustomControls
{
    public enum MaskMode
    {
        None = 0,
        CreditCardDate,
        CreditCardNumber,
        PhoneNumber,
        ZipCode
    }
}
