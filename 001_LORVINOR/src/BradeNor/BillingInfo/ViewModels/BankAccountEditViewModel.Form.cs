using LORVINOR.Forms;
using BradeNor.Resources;

namespace BradeNor.BillingInfo.ViewModels;

public partial class BankAccountEditViewModel
{
    /// <summary>
    /// Checks every field of the form; answers the errors of those that failed.
    /// </summary>
    public List<string> Validate() => new (DXEntryWithErrorViewModel<string> Field, string Error)[]
        {
            (FirstName, Strings.FirstNameBillingValidationError),
            (LastName, Strings.LastNameBillingValidationError),
            (RoutingNumber, Strings.ErrorValidRoutingNumber),
            (AccountNumber, Strings.Billing_InvalidAccountNumber)
        }
        .Where(entry => !entry.Field.Validate())
        .Select(entry => entry.Error)
        .ToList();

    /// <summary>
    /// The account as the backend takes it.
    /// </summary>
    public PaymentPayload Payload() => new()
    {
        firstName = FirstName.Value,
        lastName = LastName.Value,
        type = "Bank",
        accountNumber = AccountNumber.Value
    };
}
