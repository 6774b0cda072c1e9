using System.Globalization;
using BradeNor.Resources;

namespace BradeNor
{
    public class IsNotNullOrEmptyRule : IsNotNullOrEmptyRule<string>
    {
    }

    /// <summary>
    /// A number above zero and at most the maximum; the message says which of the two failed.
    /// </summary>
    public class IsValidDoubleRule(double maxValue) : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }

        public bool Check(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return true;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) || number <= 0)
            {
                ValidationMessage = Strings.ActivityLog_DurationRegexMessageError;
                return false;
            }
            ValidationMessage = Strings.ActivityLog_DurationOverflowMessageError;
            return number <= maxValue;
        }
    }

    /// <summary>
    /// A whole number from zero to the maximum.
    /// </summary>
    public class IsValidIntegerRule(double maxValue) : IValidationRule<string>
    {
        public string ValidationMessage { get; set; } = Strings.ActivityLog_DurationRegexMessageError;

        public bool Check(string value) =>
            string.IsNullOrWhiteSpace(value) || int.TryParse(value, out var number) && number >= 0 && number <= maxValue;
    }
}
