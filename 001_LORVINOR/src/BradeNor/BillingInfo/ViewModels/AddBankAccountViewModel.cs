/*
 * View model for adding a bank account: it passes false as the base's second argument, and
 * resetting the security code changes nothing.
 */
using CommunityToolkit.Mvvm.Input;

namespace BradeNor.BillingInfo.ViewModels
{
    public class AddBankAccountViewModel : AddPaymentBaseViewModel
    {
        public AddBankAccountViewModel(PaymentSlot slot, Action paymentMethodAdded, LORVINOR.Core.IPFX pfx) : base(slot, false, paymentMethodAdded, pfx)
        {
        }

        protected override void ResetSecurityCode()
        {
        }
    }
}
