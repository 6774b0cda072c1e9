/*
 * Checks that a string has exactly the length given to the constructor.
 */
namespace BradeNor
{
    public class LengthEqualityRule : IValidationRule<string>
    {
        int length;
        string validationMessage;

        public LengthEqualityRule(int length, string validationMessage)
        {
            this.length = length;
            this.validationMessage = validationMessage;
        }

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }

        /// <summary>
        /// Null counts as length 0; with length 4, "1234" passes and "123" fails.
        /// </summary>
        public bool Check(string value) => (value?.Length ?? 0) == length;
    }
}
