/*
 * Billing field tooltips: card CVV and expiry, fees, bank account, transit and routing numbers;
 * None is zero.
 */
namespace LORVINOR.Forms.BillingInfo.Models
{
    public enum TooltipType
    {
        None,
        Cvv,
        ExpireDate,
        AnnualFee,
        MonthlyFee,
        AccountNumber,
        AccountNumberCountrySpecific,
        TransitNumber,
        BankNumber,
        RoutingNumber
    }
}
