/*
 * Billing areas: making a payment, club billing, alternate billing, card on file.
 */
namespace LORVINOR.Forms.BillingInfo.Models
{
    public enum ErrorsMapType
    {
        MakeAPayment,
        ClubBilling,
        AlternateBilling,
        CardOnFile,
    }
}
