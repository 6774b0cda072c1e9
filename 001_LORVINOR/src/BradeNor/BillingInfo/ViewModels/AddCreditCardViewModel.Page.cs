using LORVINOR.Core;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class AddCreditCardViewModel
    {
        /// <summary>
        /// Puts a card (or a bank account, which the page offers too) on file in the slot.
        /// </summary>
        public AddCreditCardViewModel(PaymentSlot slot, Action paymentMethodAdded, IPFX pfx) : base(slot, true, paymentMethodAdded, pfx)
        {
        }
    }
}
