namespace BradeNor;

public class CreditCardValidityRule : IValidationRule<string>
{
    /// <summary>
    /// Stays null until ValidationMessage is assigned.
    /// </summary>
    string? _validationMessage;

    public string? ValidationMessage { set => _validationMessage = value; }
}
