namespace BradeNor;

public class RoutingNumberValidityRule : IValidationRule<string>
{
    /// <summary>
    /// Stays null until ValidationMessage is assigned.
    /// </summary>
    string? _validationMessage;

    public string? ValidationMessage { get => _validationMessage; set => _validationMessage = value; }

    /// <summary>
    /// An ABA routing number: nine digits whose weighted sum (3, 7, 1 repeating) is a multiple of ten.
    /// </summary>
    public bool Check(string value)
    {
        if (value is not { Length: Resources.FieldLimit.ROUTING_NUMBER } || !value.All(char.IsDigit))
            return false;

        int[] weights = [3, 7, 1];
        return value.Select((c, i) => (c - '0') * weights[i % 3]).Sum() % 10 == 0;
    }
}
