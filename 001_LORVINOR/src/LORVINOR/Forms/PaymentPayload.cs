/*
 * Plain mutable payment payload holding all values as public strings: first and last name, type,
 * account number, expiration month and year, postal code, and security code.
 */
namespace LORVINOR.Forms;

public class PaymentPayload
{
    public string firstName;
    public string lastName;
    public string type;
    public string accountNumber;
    public string expirationMonth;
    public string expirationYear;
    public string postalCode;
    public string cvvCode;

    public PaymentPayload()
    {
    }
}
