/*
 * Builds the entry fields of a card edit form, each a DXEntryWithErrorViewModel paired with its
 * own validator, and keeps them together in one list. The constructor's isCountrySpecific flag
 * goes to the card number, security code and ZIP validators, so those three fields follow the
 * country-specific rules while the names and expiry do not. CardType is read from the card number
 * validator, so it reflects what that validator last worked out from the entered number.
 */
using System.Collections.Generic;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using BradeNor.BillingInfo.Validators;
using LORVINOR.Core;

namespace BradeNor.BillingInfo.ViewModels
{
    public class CreditCardEditViewModel : NotifyPropertyChanged
    {
        private List<DXEntryWithErrorViewModel> _validatableFields;
        private DXEntryWithErrorViewModel<string> _firstName;
        private DXEntryWithErrorViewModel<string> _lastName;
        private DXEntryWithErrorViewModel<string> _cardNumber;
        private DXEntryWithErrorViewModel<string> _securityCode;
        private DXEntryWithErrorViewModel<string> _zipCode;
        private DXEntryWithErrorViewModel<string> _expires;
        /// <summary>
        /// Only exposed through IsCountrySpecific; the validators receive the flag directly when
        /// they are created.
        /// </summary>
        private readonly bool _isCountrySpecific;

        public CreditCardEditViewModel(bool isCountrySpecific)
        {
            _isCountrySpecific = isCountrySpecific;
            // All six fields are created here, so none of the field properties is null once
            // construction is done.
            SetupValidatableFields(isCountrySpecific);
        }

        public DXEntryWithErrorViewModel<string> FirstName
        {
            get => _firstName;
            private set => _firstName = value;
        }

        public DXEntryWithErrorViewModel<string> LastName
        {
            get => _lastName;
            private set => _lastName = value;
        }

        public DXEntryWithErrorViewModel<string> CardNumber
        {
            get => _cardNumber;
            private set => _cardNumber = value;
        }

        public DXEntryWithErrorViewModel<string> SecurityCode
        {
            get => _securityCode;
            private set => _securityCode = value;
        }

        public DXEntryWithErrorViewModel<string> ZipCode
        {
            get => _zipCode;
            private set => _zipCode = value;
        }

        public DXEntryWithErrorViewModel<string> Expires
        {
            get => _expires;
            private set => _expires = value;
        }

        public bool IsCountrySpecific => _isCountrySpecific;

        /// <summary>
        /// Relies on CardNumber having been built with a CardNumberValidator, whose card type it
        /// returns.
        /// </summary>
        public CreditCardType CardType => CardNumber.CustomValidator.CardType;

        private void SetupValidatableFields(bool isCountrySpecific)
        {
            FirstName = new DXEntryWithErrorViewModel<string>(new FirstNameValidator());
            LastName = new DXEntryWithErrorViewModel<string>(new LastNameValidator());
            CardNumber = new DXEntryWithErrorViewModel<string>(new CardNumberValidator(isCountrySpecific));
            SecurityCode = new DXEntryWithErrorViewModel<string>(new SecurityCodeValidator(isCountrySpecific));
            ZipCode = new DXEntryWithErrorViewModel<string>(new ZipCodeValidator(isCountrySpecific));
            Expires = new DXEntryWithErrorViewModel<string>(new ExpirationDateValidator());

            // Holds the same instances as the properties, in form order, typed as the non-generic
            // DXEntryWithErrorViewModel so that fields of any value type can sit in one list.
            _validatableFields = new List<DXEntryWithErrorViewModel>
            {
                FirstName,
                LastName,
                CardNumber,
                SecurityCode,
                ZipCode,
                Expires
            };
        }
    }
}
