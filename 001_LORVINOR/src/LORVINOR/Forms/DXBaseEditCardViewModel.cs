/*
 * Offers a card form built from DXEntryWithErrorViewModel wrappers, so each field carries its own
 * value and error. Subclasses fill RequiredFields with the wrappers to check. InitFields then
 * calls the virtual SetRequiredFields, which by default runs ValidateForm on every listed field. A
 * subclass that overrides it decides which fields are validated.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;
using Newtonsoft.Json;
using Serilog;

namespace LORVINOR.Forms
{
    public abstract partial class DXBaseEditCardViewModel : ViewModelBase
    {
        protected readonly IPFX PfxService;
        private readonly IEssentialsService _essentialsService;
        private readonly Regex _cardHolderNameRegex;
        /// <summary>
        /// Must be assigned before InitFields runs, because SetRequiredFields calls ForEach on it.
        /// </summary>
        protected List<DXEntryWithErrorViewModel> RequiredFields;
        private DXEntryWithErrorViewModel<string> _firstNameCard;
        private DXEntryWithErrorViewModel<string> _lastNameCard;
        private DXEntryWithErrorViewModel<string> _numberCard;
        private DXEntryWithErrorViewModel<string> _expireDate;
        private DXEntryWithErrorViewModel<string> _cardSecurityCode;
        private DXEntryWithErrorViewModel<string> _cardPostalCode;

        protected abstract void PaymentInit();

        public DXEntryWithErrorViewModel<string> FirstNameCard { get => _firstNameCard; set => _firstNameCard = value; }

        public DXEntryWithErrorViewModel<string> LastNameCard { get => _lastNameCard; set => _lastNameCard = value; }

        public DXEntryWithErrorViewModel<string> NumberCard { get => _numberCard; set => _numberCard = value; }

        public DXEntryWithErrorViewModel<string> ExpireDate { get => _expireDate; set => _expireDate = value; }

        public DXEntryWithErrorViewModel<string> CardSecurityCode { get => _cardSecurityCode; set => _cardSecurityCode = value; }

        public DXEntryWithErrorViewModel<string> CardPostalCode { get => _cardPostalCode; set => _cardPostalCode = value; }

        /// <summary>
        /// Get-only, so only a constructor can set Month and Year.
        /// </summary>
        protected int Month { get; }
        protected int Year { get; }

        private void InitFields()
        {
            SetRequiredFields();
        }

        /// <summary>
        /// The list order is the order in which the fields are validated.
        /// </summary>
        protected virtual void SetRequiredFields()
        {
            RequiredFields.ForEach(x => x.ValidateForm());
        }
    }
}
