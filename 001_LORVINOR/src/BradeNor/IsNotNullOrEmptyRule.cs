/*
 * Passes a value whose text form has some non-whitespace character; null and "  " fail.
 */
namespace BradeNor
{
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        string? validationMessage;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }

        public bool Check(T value) => !string.IsNullOrWhiteSpace(value?.ToString());
    }
}
