using System.Text.RegularExpressions;
using LORVINOR.Core;
using BradeNor.Resources;

namespace BradeNor.BillingInfo.Validators
{
    /// <summary>
    /// The first name on the card.
    /// </summary>
    public class FirstNameValidator : ValidatableObject<string>
    {
        public FirstNameValidator() =>
            AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorNameRequired });
    }

    /// <summary>
    /// The last name on the card.
    /// </summary>
    public class LastNameValidator : ValidatableObject<string>
    {
        public LastNameValidator() =>
            AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorNameRequired });
    }

    /// <summary>
    /// A card number whose check digit is right, of a brand the club takes (in the US, Discover too).
    /// Remembers the brand of the last number it checked.
    /// </summary>
    public class CardNumberValidator : ValidatableObject<string>
    {
        public CardNumberValidator(bool isCountrySpecific)
        {
            AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorPromptForCardNumbers });
            AddRule(new CreditCardValidityRule { ValidationMessage = Strings.ErrorInvalidCardNumber });
            AddRule(new CreditCardTypeRule(isCountrySpecific) { ValidationMessage = Strings.Billing_CardTypeNotAccepted });
            ActionOnValueChange = number => CardType = BrandOf(number);
        }

        public CreditCardType CardType { get; private set; }

        /// <summary>
        /// The brand by the number's first digits.
        /// </summary>
        static CreditCardType BrandOf(string number)
        {
            var digits = new string((number ?? string.Empty).Where(char.IsDigit).ToArray());
            var prefix2 = digits.Length >= 2 ? int.Parse(digits[..2]) : -1;
            var prefix4 = digits.Length >= 4 ? int.Parse(digits[..4]) : -1;
            if (digits.StartsWith('4'))
                return CreditCardType.Visa;
            if (prefix2 is >= 51 and <= 55 || prefix4 is >= 2221 and <= 2720)
                return CreditCardType.MasterCard;
            if (prefix2 is 34 or 37)
                return CreditCardType.Amex;
            if (prefix4 == 6011 || prefix2 == 65)
                return CreditCardType.Discover;
            return CreditCardType.Unknown;
        }
    }

    /// <summary>
    /// The card's security code: 3 digits, or 4 in the US (American Express).
    /// </summary>
    public class SecurityCodeValidator : ValidatableObject<string>
    {
        public SecurityCodeValidator(bool isCountrySpecific)
        {
            AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorPromptForSecurityCode });
            AddRule(new ContainsRegexRule<string> { RegularExpressionEvaluator = new Regex(isCountrySpecific ? @"^\d{3,4}$" : @"^\d{3}$"), ValidationMessage = Strings.ErrorInvalidSecurityCode });
        }
    }

    /// <summary>
    /// The card's billing postal code: a US ZIP code (12345 or 12345-6789), else a Canadian one (A1A 1A1).
    /// </summary>
    public class ZipCodeValidator : ValidatableObject<string>
    {
        public ZipCodeValidator(bool isCountrySpecific)
        {
            AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorPromptForCardPostalCode });
            AddRule(new ContainsRegexRule<string> { RegularExpressionEvaluator = new Regex(isCountrySpecific ? @"^\d{5}(-\d{4})?$" : @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$"), ValidationMessage = Strings.ErrorValidPostalCode });
        }
    }

    /// <summary>
    /// The card's expiry (MM/YY): a month that has not ended.
    /// </summary>
    public class ExpirationDateValidator : ValidatableObject<string>
    {
        public ExpirationDateValidator() =>
            AddRule(new CardExpirationDateRule { ValidationMessage = Strings.ErrorInvalidExpires });
    }

    public static class CardValidatorExtensions
    {
        extension(ValidatableObject<string> validator)
        {
            /// <summary>
            /// The brand of the card number the validator last took; other validators know none.
            /// </summary>
            public CreditCardType CardType => (validator as CardNumberValidator)?.CardType ?? CreditCardType.Unknown;
        }
    }
}
