/*
 * Backs a billing summary screen by filling bindable strings once, on the first appearance. For
 * prepay members the fee fields get localized label text. Otherwise the stored card's display text
 * is set, and the monthly and annual fee amounts and dates are fetched by membership id. Every
 * public property raises change notification through SetProperty, so the view updates as each
 * value arrives. The fee schedule call is started without being awaited, so its properties can be
 * set after PageAppearing has returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PfxCreditCardInfo;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class BillingSummaryViewModel : ViewModelBase
    {
        private readonly ILocalizationResourceManager _localizationResourceManager;
        private readonly PaymentMethod _paymentMethodInfo;
        private readonly BffMemberhipInfo _membershipInfo;
        private readonly IPFX _pfxService;
        private readonly string _membershipId;
        private bool _isPrepay;
        /// <summary>
        /// Starts true so that the first PageAppearing runs initialization; later appearances
        /// return early and keep the values already shown.
        /// </summary>
        private bool _isFirstAppearing = true;
        private string _paymentMethod;
        private string _paymentMethodSecondLine;
        private string _annualFee;
        private string _monthlyFee;
        private string _monthlyFeeDate;
        private string _annualFeeDate;
        private string _prepayMembershipExpirationDate;
        private string _paidInFull;
        /// <summary>
        /// Maps card type codes to display names; it is filled in InitBillingInfoPaymentMethod and
        /// used there to look up the card's name.
        /// </summary>
        private Dictionary<string, string> _cardTypeList;

        /// <summary>
        /// Requests the payment schedule for _membershipId and copies its monthly and annual
        /// amounts and dates into the bound properties, already as strings, with no formatting of
        /// its own.
        /// </summary>
        private async Task SetPaymentSchedule()
        {
            PFXServicesResponse<PfxPaymentSchedule> response =
                await _pfxService.GetPaymentScheduleAsync(_membershipId);

            PfxPaymentSchedule paymentScheduleInfo = response.PFXResponseContent;

            MonthlyFee = paymentScheduleInfo.MonthlyFrequencyPayment;
            MonthlyFeeDate = paymentScheduleInfo.MonthlyFrequencyPaymentDate;
            AnnualFee = paymentScheduleInfo.AnnualFrequencyPayment;
            AnnualFeeDate = paymentScheduleInfo.AnnualFrequencyPaymentDate;
        }

        public override void PageAppearing()
        {
            // Returning to the page does not fetch the schedule again or rebuild the card text.
            if (!_isFirstAppearing) return;

            _isFirstAppearing = false;

            // _isPrepay picks the branch: prepay members get fixed labels and no service call,
            // while others get card details and a schedule fetch.
            if (_isPrepay)
            {
                InitPrepayUserInfo();
            }
            else
            {
                // The card text comes from the payment method held by the view model, so it is
                // shown before the schedule request completes.
                InitBillingInfoPaymentMethod(_paymentMethodInfo);
                SetPaymentSchedule();
            }
        }

        public bool IsPrepay
        {
            get => _isPrepay;
            set => SetProperty(ref _isPrepay, value);
        }

        public string PaymentMethodSecondLine
        {
            get => _paymentMethodSecondLine;
            set => SetProperty(ref _paymentMethodSecondLine, value);
        }

        public string AnnualFee
        {
            get => _annualFee;
            set => SetProperty(ref _annualFee, value);
        }

        public string MonthlyFee
        {
            get => _monthlyFee;
            set => SetProperty(ref _monthlyFee, value);
        }

        public string MonthlyFeeDate
        {
            get => _monthlyFeeDate;
            set => SetProperty(ref _monthlyFeeDate, value);
        }

        public string AnnualFeeDate
        {
            get => _annualFeeDate;
            set => SetProperty(ref _annualFeeDate, value);
        }

        public string PrepayMembershipExpirationDate
        {
            get => _prepayMembershipExpirationDate;
            set => SetProperty(ref _prepayMembershipExpirationDate, value);
        }

        public string PaidInFull
        {
            get => _paidInFull;
            set => SetProperty(ref _paidInFull, value);
        }

        public string PaymentMethod
        {
            get => _paymentMethod;
            set => SetProperty(ref _paymentMethod, value);
        }

        private void InitPrepayUserInfo()
        {
            // Prepay members get localized label text in the amount and date fields in place of
            // real values, since no schedule is fetched for them.
            MonthlyFee = _localizationResourceManager.T(LocalizableStrings.BillingInfo.PaymentSummaryMonthlyFee_Label);
            MonthlyFeeDate =
                _localizationResourceManager.T(LocalizableStrings.BillingInfo.PaymentSummaryMonthlyFeeDate_Label);
            AnnualFee = _localizationResourceManager.T(LocalizableStrings.BillingInfo.PaymentSummaryAnnualFee_Label);
            AnnualFeeDate =
                _localizationResourceManager.T(LocalizableStrings.BillingInfo.PaymentSummaryAnnualFeeDate_Label);
        }

        private void InitBillingInfoPaymentMethod(PaymentMethod billingInfo)
        {
            // The dictionary is rebuilt on each call, and the card type must be one of its keys,
            // or the indexer throws KeyNotFoundException.
            _cardTypeList = GenericItemLists.GetCardTypeDictionary();

            PaymentMethod = _cardTypeList[billingInfo.CardType];
            // The second line is formatted from the last four digits, expiry month and expiry
            // year; a null LastFour is passed as an empty string.
            PaymentMethodSecondLine = _localizationResourceManager.T(
                LocalizableStrings.BillingInfo.PaymentMethod_SecondLine, (object)(billingInfo.LastFour ?? string.Empty),
                billingInfo.ExpirationMonth, billingInfo.ExpirationYear);
        }
    }
}
