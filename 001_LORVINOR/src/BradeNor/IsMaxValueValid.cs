/*
 * Checks that a numeric string does not exceed MaxValue, with flags deciding blank and unparsable
 * input.
 */
namespace BradeNor
{
    public class IsMaxValueValid : IValidationRule<string>
    {
        string validationMessage;
        double maxValue;
        bool isEmptyAllowed;
        bool ignoreParseIssue;

        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        public double MaxValue { set => maxValue = value; }
        public bool IsEmptyAllowed { set => isEmptyAllowed = value; }
        public bool ShouldIgnoreParseIssue { set => ignoreParseIssue = value; }

        public bool Check(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return isEmptyAllowed;
            // Parsing uses the current culture; with MaxValue 100, "100" passes, "100.5" fails,
            // and "abc" passes only under ShouldIgnoreParseIssue.
            if (!double.TryParse(value, out var number))
                return ignoreParseIssue;
            return number <= maxValue;
        }
    }
}
