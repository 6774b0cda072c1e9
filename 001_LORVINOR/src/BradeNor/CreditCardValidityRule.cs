namespace BradeNor;

public class CreditCardValidityRule : IValidationRule<string>
{
    /// <summary>
    /// Stays null until ValidationMessage is assigned.
    /// </summary>
    string? _validationMessage;

    public string? ValidationMessage { get => _validationMessage; set => _validationMessage = value; }

    /// <summary>
    /// A card number: 12 to 19 digits (spaces and dashes aside) whose Luhn check digit is right.
    /// </summary>
    public bool Check(string value)
    {
        var digits = (value ?? string.Empty).Where(c => c is not (' ' or '-')).ToArray();
        if (digits.Length is < 12 or > Resources.FieldLimit.CREDIT_CARD_NUMBER || !digits.All(char.IsDigit))
            return false;

        var sum = 0;
        for (var i = 0; i < digits.Length; i++)
        {
            var digit = digits[digits.Length - 1 - i] - '0';
            if (i % 2 == 1)
                digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
            sum += digit;
        }
        return sum % 10 == 0;
    }
}
