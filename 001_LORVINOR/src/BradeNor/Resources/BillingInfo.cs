/*
 * Holds fixed billing strings as constants for other code to compare against or show.
 */
namespace BradeNor.Resources;

/// <summary>
/// Billing info strings.
/// </summary>
public class BillingInfo
{
    public const string CreditCardPaymentMethod = "Credit Card";

    public const string CreditCardAmexKey = "American Express";

    public const string CreditCardAmexValue = "Amex";
}
