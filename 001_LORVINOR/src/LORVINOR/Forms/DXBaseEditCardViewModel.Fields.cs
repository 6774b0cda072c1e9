/*
 * Sets up the card-entry fields shared by the edit-card forms and turns their values into the
 * payload sent for a card. Each field wraps a validatable value holding one rule and its message.
 * The list of required fields is built from them before InitFields runs. CardPayload reads the
 * same fields, so it expects values that passed these rules.
 */
using System.Text.RegularExpressions;
using BradeNor;
using LORVINOR.Core;
using Strings = BradeNor.Resources.Strings;

namespace LORVINOR.Forms
{
    public abstract partial class DXBaseEditCardViewModel
    {
        /// <summary>
        /// The card's fields, each with the rules it is checked by; then the form adds its own.
        /// </summary>
        protected DXBaseEditCardViewModel(IPFX pfxService)
        {
            PfxService = pfxService;
            FirstNameCard = Field(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorNameRequired });
            LastNameCard = Field(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.ErrorNameRequired });
            NumberCard = Field(new CreditCardValidityRule { ValidationMessage = Strings.ErrorInvalidCardNumber });
            ExpireDate = Field(new CardExpirationDateRule { ValidationMessage = Strings.ErrorValidExpirationDate });
            // Three or four digits and nothing else: "123" and "1234" pass, "12" or "12a" fail.
            CardSecurityCode = Field(new ContainsRegexRule<string> { RegularExpressionEvaluator = new Regex(@"^\d{3,4}$"), ValidationMessage = Strings.ErrorValidSecurityCode });
            // Exactly five digits: "12345" passes, "1234" or "12345-6789" fail.
            CardPostalCode = Field(new ContainsRegexRule<string> { RegularExpressionEvaluator = new Regex(@"^\d{5}$"), ValidationMessage = Strings.ErrorValidPostalCode });
            // Built only after all six fields exist, and before InitFields, which runs last.
            RequiredFields = [_firstNameCard, _lastNameCard, _numberCard, _expireDate, _cardSecurityCode, _cardPostalCode];
            InitFields();
        }

        /// <summary>
        /// Creates a new validatable object for each field, holding only the single rule passed in.
        /// </summary>
        static DXEntryWithErrorViewModel<string> Field(IValidationRule<string> rule)
        {
            var validatable = new ValidatableObject<string>();
            validatable.AddRule(rule);
            return new DXEntryWithErrorViewModel<string>(validatable);
        }

        /// <summary>
        /// The card as the backend takes it; the expiry is read from MM/YY.
        /// </summary>
        protected PaymentPayload CardPayload()
        {
            // The expiry must contain a '/', or indexing expiry[1] throws. For "07/27" the month
            // is "07" and the two-digit year becomes "2027"; a four-digit year such as "2027" is
            // passed as it is.
            var expiry = _expireDate.Value.Split('/');
            return new PaymentPayload
            {
                type = "Card", firstName = _firstNameCard.Value, lastName = _lastNameCard.Value, accountNumber = _numberCard.Value.SpacesRemoved(),
                expirationMonth = expiry[0].Trim(), expirationYear = expiry[1].Trim().Length == 2 ? $"20{expiry[1].Trim()}" : expiry[1].Trim(),
                postalCode = _cardPostalCode.Value, cvvCode = _cardSecurityCode.Value
            };
        }
    }
}
