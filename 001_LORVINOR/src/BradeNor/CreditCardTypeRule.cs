namespace BradeNor;

public class CreditCardTypeRule : IValidationRule<string>
{
    /// <summary>
    /// Fixed at construction; no property exposes or changes it afterwards.
    /// </summary>
    bool _isBillingSelfService;
    string? _validationMessage;

    public CreditCardTypeRule(bool isBillingSelfService)
    {
        _isBillingSelfService = isBillingSelfService;
    }

    /// <summary>
    /// The message is not a constructor argument and stays null until this is set.
    /// </summary>
    public string? ValidationMessage { set => _validationMessage = value; }
}
