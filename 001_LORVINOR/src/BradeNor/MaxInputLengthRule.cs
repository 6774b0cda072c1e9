namespace BradeNor;

public class MaxInputLengthRule : IValidationRule<string>
{
    int? maximumInputLength;
    string? validationMessage;

    /// <summary>
    /// Nullable, so leaving it unset is distinct from any numeric limit.
    /// </summary>
    public int? MaximumInputLength { set => maximumInputLength = value; }
    public string? ValidationMessage { set => validationMessage = value; }
}
