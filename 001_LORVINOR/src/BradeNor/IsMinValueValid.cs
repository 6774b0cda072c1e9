/*
 * Checks that a value's text form parses as a number no lower than MinValue.
 */
namespace BradeNor
{
    public class IsMinValueValid<T> : IValidationRule<T>
    {
        string validationMessage;
        double minValue;
        bool isEmptyAllowed;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        public double MinValue { set => minValue = value; }
        public bool IsEmptyAllowed { set => isEmptyAllowed = value; }

        /// <summary>
        /// A value that is not a number fails.
        /// </summary>
        public bool Check(T value)
        {
            var text = value?.ToString();
            // Null, empty and whitespace-only text skip parsing; IsEmptyAllowed, false by default,
            // decides them.
            if (string.IsNullOrWhiteSpace(text))
                return isEmptyAllowed;
            // With MinValue 18, "17.9" fails and "18" passes.
            return double.TryParse(text, out var number) && number >= minValue;
        }
    }
}
