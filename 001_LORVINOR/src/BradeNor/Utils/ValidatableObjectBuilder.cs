/*
 * Holds patterns for names, INECURP codes, addresses, cities and postal codes. It also has a
 * helper that attaches an email rule with shared error messages to a validated string field.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Resources;
using System.Text.RegularExpressions;

namespace BradeNor.Utils
{
    public static class ValidatableObjectBuilder
    {
        /// <summary>
        /// Rejects input that starts with 6, 4, 0 or 5. Words of letters, ñ, digits and . , ( ) ' -
        /// are separated by single spaces.
        /// </summary>
        private static readonly Regex FirstLastNameRegex = new(@"^(?![6405])([a-zA-ZñÑ0-9.,()'-]+(( [a-zA-ZñÑ0-9.,()'-]+)?)*)$");
        private static readonly Regex INECURPRegex = new(@"^([a-zA-ZñÑ0-9])+$", RegexOptions.Compiled);
        private static readonly Regex Address1Regex = new(@"^([a-zA-ZñÑ0-9]+( (?!POBOX\b#)[a-zA-Z0-9][a-zA-ZñÑ0-9]*)*)$");
        private static readonly Regex Address2Regex = new(@"^([a-zA-Z0-9]+( (?!POBOX\b#)[a-zA-Z0-9]+)*)$");
        private static readonly Regex CityRegex = new(@"^([a-zA-ZñÑ0-9])+( ([a-zA-ZñÑ0-9])+)*$");
        /// <summary>
        /// Accepts five digits with an optional hyphen and four more, for example 12345-6789.
        /// PostalCodeBssRegex accepts only the five-digit form.
        /// </summary>
        private static readonly Regex ZipCodeBssRegex = new(@"^[0-9]{5}(-[0-9]{4})?$");
        private static readonly Regex PostalCodeBssRegex = new(@"^[0-9]{5}$");

        /// <summary>
        /// Both messages come from ValidationErrorMessages, with a separate one for blank input.
        /// Callers choose only the rule.
        /// </summary>
        private static void AddEmailRule(ValidatableObject<string> validation, EmailRules rule)
        {
            validation.AddRule(new EmailRule<string>
            {
                ValidationMessage = ValidationErrorMessages.EmailFormatValidationMessage,
                NullOrEmptyValidationMessage = ValidationErrorMessages.BlankEmail,
                Rule = rule
            });
        }
    }
}
