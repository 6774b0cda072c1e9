/*
 * Holds the card-entry form state and validates each card field: the first name, last name,
 * number, month, year, combined expiry, security code and postal code. Each input setter stores
 * the raw text and re-runs its validator only once that field's error string is non-null. So live
 * checking starts after a first validation, or after InitValidationFields sets every error to
 * empty. Validators write localized messages into the error properties, which raise
 * PropertyChanged for the view. The month and year validators both rebuild and check the combined
 * expiry string, which subclasses read from the protected fields when saving.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;
using Serilog;
using Newtonsoft.Json;

namespace LORVINOR.Forms
{
    public abstract partial class BaseEditCardViewModel : ViewModelBase
    {
        /// <summary>
        /// Subclasses set up the payment options here; the billing subclass in this document picks
        /// the account type and the default payment tab.
        /// </summary>
        protected abstract void PaymentInit();

        /// <summary>
        /// Get-only, so the list reference can be assigned only in a constructor.
        /// </summary>
        public List<string> MonthSource { get; }

        public List<string> YearSource { get; }

        /// <summary>
        /// Gets the esentials service.
        /// </summary>
        /// <value>The esentials service.</value>
        protected IEssentialsService EssentialsService => _essentialsService;

        #region --- Properties ---

        /// <summary>
        /// The raw value is always stored, but validation runs here only when the error is
        /// non-null: null means the field has never been validated, so a new form shows no error
        /// until validation first runs.
        /// </summary>
        public string FirstNameCard
        {
            set
            {
                _firstNameCard = value;
                if (_firstNameCardError != null)
                    ValidateFirstNameCard();
            }
        }

        public string LastNameCard
        {
            set
            {
                _lastNameCard = value;
                if (_lastNameCardError != null)
                    ValidateLastNameCard();
            }
        }

        public string NumberCard
        {
            set
            {
                _numberCard = value;
                if (_numberCardError != null)
                    ValidateNumberCard();
            }
        }

        /// <summary>
        /// Chooses the brand icon from the card type; Unknown has its own generic icon, and every
        /// other enum value falls to the default icon.
        /// </summary>
        public CreditCardType CardType
        {
            set
            {
                _cardType = value;
                switch (value)
                {
                    case CreditCardType.MasterCard:
                        CardIcon = "icon_credit_card_mr.png";
                        break;
                    case CreditCardType.Amex:
                        CardIcon = "amex.png";
                        break;
                    case CreditCardType.Visa:
                        CardIcon = "payment_visa.png";
                        break;
                    case CreditCardType.Unknown:
                        CardIcon = "payment_generic.png";
                        break;
                    default:
                        CardIcon = "icon_card_default.png";
                        break;
                }
            }
        }

        /// <summary>
        /// Receives file names as strings through ImageSource's implicit string conversion, and
        /// raises PropertyChanged on every set, even when the icon is unchanged.
        /// </summary>
        public ImageSource CardIcon
        {
            set
            {
                _cardIcon = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A valid month also re-runs ValidateExpires, so changing the month rebuilds the combined
        /// expiry string.
        /// </summary>
        public string Month
        {
            set
            {
                _month = value;
                if (_monthError != null)
                    ValidateMonth();
            }
        }

        public string Year
        {
            set
            {
                _year = value;
                if (_yearError != null)
                    ValidateYear();
            }
        }

        /// <summary>
        /// Whatever is stored here is replaced the next time ValidateExpires runs, because that
        /// method rebuilds _expires from _month and _year.
        /// </summary>
        public string Expires
        {
            set
            {
                _expires = value;
                if (_expiresError != null)
                    ValidateExpires();
            }
        }

        public string CardSecurityCode
        {
            set
            {
                _securityCode = value;
                if (_securityCodeError != null)
                    ValidateSecurityCode();
            }
        }

        public string CardPostalCode
        {
            set
            {
                _cardPostalCode = value;
                if (_cardPostalCodeError != null)
                    ValidateCardPostalCode();
            }
        }

        /// <summary>
        /// Error convention for all eight properties: null means the field has not been validated
        /// yet, empty means it is valid, and any other text is the message to show.
        /// </summary>
        public string FirstNameCardError
        {
            get => _firstNameCardError;
            set
            {
                _firstNameCardError = value;
                RaisePropertyChanged();
            }
        }

        public string LastNameCardError
        {
            get => _lastNameCardError;
            set
            {
                _lastNameCardError = value;
                RaisePropertyChanged();
            }
        }

        public string NumberCardError
        {
            get => _numberCardError;
            set
            {
                _numberCardError = value;
                RaisePropertyChanged();
            }
        }

        public string MonthError
        {
            get => _monthError;
            set
            {
                _monthError = value;
                RaisePropertyChanged();
            }
        }

        public string YearError
        {
            get => _yearError;
            set
            {
                _yearError = value;
                RaisePropertyChanged();
            }
        }

        public string ExpiresError
        {
            get => _expiresError;
            set
            {
                _expiresError = value;
                RaisePropertyChanged();
            }
        }

        public string SecurityCodeError
        {
            get => _securityCodeError;
            set
            {
                _securityCodeError = value;
                RaisePropertyChanged();
            }
        }

        public string CardPostalCodeError
        {
            get => _cardPostalCodeError;
            set
            {
                _cardPostalCodeError = value;
                RaisePropertyChanged();
            }
        }

        #endregion // --- Properties ---

        #region --- Security Fields ---

        /// <summary>
        /// Anchored and digits only, so "123" and "1234" match, while "12", "12345" and "12a" fail.
        /// </summary>
        private static readonly Regex SecurityCodeRegex =
            new Regex(@"^\d{3,4}$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Shared by the first-name and last-name validators.
        /// </summary>
        private readonly Regex _cardHolderNameRegex;
        /// <summary>
        /// The number of years added to the current year to get the upper limit passed to IsPast
        /// when checking expiry dates.
        /// </summary>
        private const int _maxYearExpiration = 30;

        private ImageSource _cardIcon;
        private CreditCardType _cardType;
        protected string _firstNameCard;
        protected string _lastNameCard;
        protected string _numberCard;
        private string _month;
        private string _year;
        protected string _expires;
        protected string _cardPostalCode;
        protected string _securityCode;

        private string _firstNameCardError;
        private string _lastNameCardError;
        private string _numberCardError;
        private string _monthError;
        private string _yearError;
        private string _expiresError;
        private string _cardPostalCodeError;
        private string _securityCodeError;

        private readonly IEssentialsService _essentialsService;

        #endregion // --- Security Fields ---

        #region --- Commands ---

        public ICommand ValidateFirstNameCardCommand { get; }

        public ICommand ValidateLastNameCardCommand { get; }

        public ICommand ValidateNumberCardCommand { get; }

        public ICommand ValidateMonthCommand { get; }

        public ICommand ValidateYearCommand { get; }

        public ICommand ValidateExpiresCommand { get; }

        public ICommand ValidateSecurityCodeCommand { get; }

        public ICommand ValidateCardPostalCodeCommand { get; }

        #endregion // --- Commands ---

        #region --- Validation ---

        /// <summary>
        /// Setting every error to empty rather than null turns on live revalidation in each input
        /// setter, while still showing no message.
        /// </summary>
        private void InitValidationFields()
        {
            CardPostalCodeError = LastNameCardError = FirstNameCardError = NumberCardError =
                MonthError = YearError = ExpiresError = SecurityCodeError = string.Empty;
        }

        /// <summary>
        /// Checks run in order, so a blank name reports "required" and never reaches the format
        /// rule.
        /// </summary>
        protected void ValidateFirstNameCard()
        {
            if (string.IsNullOrWhiteSpace(_firstNameCard))
                FirstNameCardError = AppResources.ErrorNameRequired;
            else if (!_cardHolderNameRegex.IsMatch(_firstNameCard))
                FirstNameCardError = AppResources.ISO_20022_Name_Validation_Error;
            else
                FirstNameCardError = string.Empty;
        }

        protected void ValidateLastNameCard()
        {
            if (string.IsNullOrWhiteSpace(_lastNameCard))
                LastNameCardError = AppResources.ErrorNameRequired;
            else if (!_cardHolderNameRegex.IsMatch(_lastNameCard))
                LastNameCardError = AppResources.ISO_20022_Name_Validation_Error;
            else
                LastNameCardError = string.Empty;
        }

        /// <summary>
        /// Spaces are removed before both checks, so "4111 1111 1111 1111" is Luhn-checked as a
        /// 16-digit string.
        /// </summary>
        protected void ValidateNumberCard()
        {
            var trimmedCardNumber = _numberCard.SpacesRemoved();
            if (string.IsNullOrEmpty(trimmedCardNumber))
                NumberCardError = AppResources.ErrorPromptForCardNumbers;
            else if (!trimmedCardNumber.IsLuhnValid())
                NumberCardError = AppResources.ErrorInvalidCardNumber;
            else
                NumberCardError = string.Empty;
        }

        /// <summary>
        /// Expiry is re-checked only when a month is present, so a blank month shows only the month
        /// prompt.
        /// </summary>
        protected void ValidateMonth()
        {
            if (string.IsNullOrWhiteSpace(_month))
            {
                MonthError = AppResources.ErrorPromptForMonth;
            }
            else
            {
                MonthError = string.Empty;
                ValidateExpires();
            }
        }

        protected void ValidateYear()
        {
            if (string.IsNullOrWhiteSpace(_year))
            {
                YearError = AppResources.ErrorPromptForYear;
            }
            else
            {
                YearError = string.Empty;
                ValidateExpires();
            }
        }

        /// <summary>
        /// Builds the MMYY string from month and year and stores it in _expires, which the save
        /// code sends as the card expiry date.
        /// </summary>
        protected void ValidateExpires()
        {
            // A four-digit year is reduced to its last two digits, so "2027" becomes "27"; any
            // other length is used unchanged.
            var year = _year?.Length == 4 ? (int.Parse(_year) % 100).ToString() : _year;
            // For example, month "05" with year "2027" gives "0527".
            _expires = $"{_month}{year}";
            var maxYear = DateTime.Now.Year + _maxYearExpiration;

            // A missing month leaves only the year part, for example "27", which fails the length
            // check and gets the prompt message rather than the invalid-date message.
            if (string.IsNullOrEmpty(_expires))
                ExpiresError = AppResources.ErrorPromptForExpires;
            else if (_expires.Length < 4)
                ExpiresError = AppResources.ErrorPromptForExpires;
            else if (_expires.ToExpirationDate().IsPast(maxYear))
                ExpiresError = AppResources.ErrorInvalidExpires;
            else
                ExpiresError = string.Empty;
        }

        /// <summary>
        /// An empty code gets the prompt message; anything non-empty that fails the 3–4 digit
        /// pattern gets the invalid message.
        /// </summary>
        protected void ValidateSecurityCode()
        {
            if (string.IsNullOrEmpty(_securityCode))
                SecurityCodeError = AppResources.ErrorPromptForSecurityCode;
            else if (SecurityCodeRegex.IsMatch(_securityCode))
                SecurityCodeError = string.Empty;
            else
                SecurityCodeError = AppResources.ErrorInvalidSecurityCode;
        }

        /// <summary>
        /// Only presence is checked; the postal code has no format rule.
        /// </summary>
        protected void ValidateCardPostalCode()
        {
            if (_cardPostalCode.IsStringNullOrEmpty())
                CardPostalCodeError = AppResources.ErrorPromptForCardPostalCode;
            else
                CardPostalCodeError = string.Empty;
        }

        #endregion // --- Validation ---
    }
}
