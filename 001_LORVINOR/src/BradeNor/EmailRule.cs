using System.Text.RegularExpressions;
using BradeNor.Utils;

namespace BradeNor
{
    /// <summary>
    /// An email address: an empty one fails with NullOrEmptyValidationMessage; one that is not an
    /// address, or breaks its Rule, fails with ValidationMessage.
    /// </summary>
    public class EmailRule<T> : IValidationRule<T>
    {
        /// <summary>
        /// The longest address mail servers carry.
        /// </summary>
        const int MaxLength = 254;

        /// <summary>
        /// Holds null until assigned, because no constructor or initializer sets it.
        /// </summary>
        string validationMessage;
        bool failedAsEmpty;

        public string ValidationMessage { get => failedAsEmpty ? NullOrEmptyValidationMessage : validationMessage; set => validationMessage = value; }

        public string NullOrEmptyValidationMessage { get; set; }

        public EmailRules Rule { get; set; }

        public bool Check(T value)
        {
            var email = value?.ToString()?.Trim();
            failedAsEmpty = string.IsNullOrEmpty(email);
            if (failedAsEmpty)
                return false;

            return EmailFormat.IsMatch(email) && Rule switch
            {
                EmailRules.MaxLength => email.Length <= MaxLength,
                EmailRules.PreventEmailWithPlus => !email.Contains('+'),
                _ => true
            };
        }
    }

    /// <summary>
    /// The form of an email address: a name, an @, and a domain with a dot; no spaces.
    /// </summary>
    static class EmailFormat
    {
        public const string Pattern = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";

        public static bool IsMatch(string email) => Regex.IsMatch(email, Pattern);
    }
}
