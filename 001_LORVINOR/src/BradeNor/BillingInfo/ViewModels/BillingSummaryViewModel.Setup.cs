using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class BillingSummaryViewModel
    {
        /// <summary>
        /// The summary of the recurring payment method; a bank account, or no method at all, shows under its kind.
        /// </summary>
        public BillingSummaryViewModel(PfxPaymentMethod recurringPaymentMethod, bool isPrepay, IPFX pfxService, ILocalizationResourceManager localizationResourceManager)
        {
            _paymentMethodInfo = recurringPaymentMethod?.CreditCard ?? new PfxCreditCardInfo
            {
                CardType = recurringPaymentMethod?.PaymentMethodType.ToString() ?? nameof(PaymentMethodType.Unknown),
                LastFour = recurringPaymentMethod?.BankAccount?.AccountNumberTail
            };
            _isPrepay = isPrepay;
            _pfxService = pfxService;
            _localizationResourceManager = localizationResourceManager;
        }
    }
}
