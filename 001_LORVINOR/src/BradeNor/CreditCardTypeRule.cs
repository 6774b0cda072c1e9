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
    public string? ValidationMessage { get => _validationMessage; set => _validationMessage = value; }

    /// <summary>
    /// The card's brand, read from its first digits, is one the club takes: Visa, Mastercard and
    /// American Express; billing self-service takes Discover too.
    /// </summary>
    public bool Check(string value)
    {
        var digits = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
        var prefix2 = digits.Length >= 2 ? int.Parse(digits[..2]) : -1;
        var prefix4 = digits.Length >= 4 ? int.Parse(digits[..4]) : -1;
        var isVisa = digits.StartsWith('4');
        var isMastercard = prefix2 is >= 51 and <= 55 || prefix4 is >= 2221 and <= 2720;
        var isAmex = prefix2 is 34 or 37;
        var isDiscover = prefix4 == 6011 || prefix2 == 65 || digits.Length >= 3 && int.Parse(digits[..3]) is >= 644 and <= 649;
        return isVisa || isMastercard || isAmex || (_isBillingSelfService && isDiscover);
    }
}
