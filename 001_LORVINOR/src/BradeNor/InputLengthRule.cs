namespace BradeNor;

public class InputLengthRule<T> : IValidationRule<T>
{
    int? minimumInputLength;
    string validationMessage;

    /// <summary>
    /// Nullable, so leaving it unset is distinct from assigning zero.
    /// </summary>
    public int? MinimumInputLength { set => minimumInputLength = value; }
    public string ValidationMessage { set => validationMessage = value; }
}
