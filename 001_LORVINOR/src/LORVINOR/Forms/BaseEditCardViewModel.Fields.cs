using System.Text.RegularExpressions;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public abstract partial class BaseEditCardViewModel
    {
        protected BaseEditCardViewModel()
        {
            // Months as two digits, and years from this one to the latest a card may expire.
            MonthSource = Enumerable.Range(1, 12).Select(month => month.ToString("00")).ToList();
            YearSource = Enumerable.Range(DateTime.Now.Year, _maxYearExpiration + 1).Select(year => year.ToString()).ToList();
            // Letters of any script, with spaces, apostrophes, hyphens and dots between them.
            _cardHolderNameRegex = new Regex(@"^\p{L}[\p{L} '\-\.]*$", RegexOptions.Compiled);

            ValidateFirstNameCardCommand = new Command(ValidateFirstNameCard);
            ValidateLastNameCardCommand = new Command(ValidateLastNameCard);
            ValidateNumberCardCommand = new Command(ValidateNumberCard);
            ValidateMonthCommand = new Command(ValidateMonth);
            ValidateYearCommand = new Command(ValidateYear);
            ValidateExpiresCommand = new Command(ValidateExpires);
            ValidateSecurityCodeCommand = new Command(ValidateSecurityCode);
            ValidateCardPostalCodeCommand = new Command(ValidateCardPostalCode);
        }

        /// <summary>
        /// Checks every card field, from then on at each change too; answers whether all passed.
        /// </summary>
        protected bool ValidateCard()
        {
            InitValidationFields();
            ValidateFirstNameCard();
            ValidateLastNameCard();
            ValidateNumberCard();
            ValidateMonth();
            ValidateYear();
            ValidateSecurityCode();
            ValidateCardPostalCode();
            return CardErrors.All(string.IsNullOrEmpty);
        }

        /// <summary>
        /// The errors the card fields show, in their order on the form.
        /// </summary>
        protected IEnumerable<string> CardErrors =>
            [_firstNameCardError, _lastNameCardError, _numberCardError, _monthError, _yearError, _expiresError, _securityCodeError, _cardPostalCodeError];

        /// <summary>
        /// The card as the backend takes it.
        /// </summary>
        protected PaymentPayload CardPayload() => new()
        {
            firstName = _firstNameCard,
            lastName = _lastNameCard,
            type = "Card",
            accountNumber = _numberCard.SpacesRemoved(),
            expirationMonth = _month,
            expirationYear = _year,
            postalCode = _cardPostalCode,
            cvvCode = _securityCode
        };
    }
}
