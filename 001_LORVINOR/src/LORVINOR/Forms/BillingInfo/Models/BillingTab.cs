/*
 * Billing screen tabs: Info, the zero default, and Balance.
 */
namespace LORVINOR.Forms.BillingInfo.Models
{
    public enum BillingTab
    {
        Info,
        Balance,
    }
}
