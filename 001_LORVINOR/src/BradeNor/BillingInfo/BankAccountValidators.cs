namespace BradeNor.BillingInfo
{
    /// <summary>
    /// Whether a value passed a validator.
    /// </summary>
    public record EntryValidationResult(bool IsValid);

    /// <summary>
    /// A US bank's routing number.
    /// </summary>
    public class RoutingNumberValidator
    {
        public EntryValidationResult Validate(string routingNumber) => new(new RoutingNumberValidityRule().Check(routingNumber));
    }

    /// <summary>
    /// A US bank account number: 4 to 17 digits.
    /// </summary>
    public class BankAccountNumberValidator
    {
        public EntryValidationResult Validate(string accountNumber) => new(accountNumber is { Length: >= 4 and <= 17 } && accountNumber.All(char.IsDigit));
    }

    /// <summary>
    /// A Canadian pre-authorized debit account number: 7 to 12 digits.
    /// </summary>
    public class CADPADFormatValidator
    {
        public EntryValidationResult Validate(string accountNumber) => new(accountNumber is { Length: >= 7 and <= 12 } && accountNumber.All(char.IsDigit));
    }
}
