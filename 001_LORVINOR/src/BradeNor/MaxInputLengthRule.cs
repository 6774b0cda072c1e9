/*
 * Checks that a string is no longer than MaximumInputLength characters.
 */
namespace BradeNor;

public class MaxInputLengthRule : IValidationRule<string>
{
    int? maximumInputLength;
    string? validationMessage;

    /// <summary>
    /// Null counts as length 0; with maximum 5, "abcdef" fails and "abcde" passes.
    /// </summary>
    public int? MaximumInputLength { set => maximumInputLength = value; }
    public string? ValidationMessage { get => validationMessage; set => validationMessage = value; }

    /// <summary>
    /// With no maximum set, any value passes.
    /// </summary>
    public bool Check(string value) => maximumInputLength is not int maximum || (value?.Length ?? 0) <= maximum;
}
