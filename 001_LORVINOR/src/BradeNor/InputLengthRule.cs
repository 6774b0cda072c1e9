/*
 * Checks that a value's text form is at least MinimumInputLength characters long.
 */
namespace BradeNor;

public class InputLengthRule<T> : IValidationRule<T>
{
    int? minimumInputLength;
    string validationMessage;

    /// <summary>
    /// A null value counts as length 0, so with minimum 3 both null and "ab" fail.
    /// </summary>
    public int? MinimumInputLength { set => minimumInputLength = value; }
    public string ValidationMessage { get => validationMessage; set => validationMessage = value; }

    /// <summary>
    /// With no minimum set, any value passes.
    /// </summary>
    public bool Check(T value) => minimumInputLength is not int minimum || (value?.ToString()?.Length ?? 0) >= minimum;
}
