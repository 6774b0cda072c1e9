/*
 * Checks a value's text form, trimmed by default, against a caller's pattern or
 * EmailFormat.Pattern.
 */
namespace BradeNor
{
    public class IsValidEmailFormatRule<T> : IValidationRule<T>
    {
        string emailRegexPattern;
        string validationMessage;
        bool trim = true;

        public string EmailRegexPattern { set => emailRegexPattern = value; }
        public string ValidationMessage { get => validationMessage; set => validationMessage = value; }
        public bool Trim { set => trim = value; }

        /// <summary>
        /// Matches EmailRegexPattern, or the plain form of an address when none is set.
        /// </summary>
        public bool Check(T value)
        {
            // A null value becomes an empty string, which the fallback pattern rejects.
            var email = value?.ToString() ?? string.Empty;
            if (trim)
                email = email.Trim();
            return System.Text.RegularExpressions.Regex.IsMatch(email, emailRegexPattern ?? EmailFormat.Pattern);
        }
    }
}
