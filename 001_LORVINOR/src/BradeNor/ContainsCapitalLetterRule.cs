/*
 * Passes when the value's string form holds at least one uppercase letter; null fails.
 */
namespace BradeNor
{
    public class ContainsCapitalLetterRule<T> : IValidationRule<T>
    {
        private string _validationMessage;
        public string ValidationMessage { get => _validationMessage; set => _validationMessage = value; }

        public bool Check(T value) => value?.ToString()?.Any(char.IsUpper) == true;
    }
}
