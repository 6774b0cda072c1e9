using CommunityToolkit.Mvvm.Input;

namespace BradeNor.BillingInfo.ViewModels
{
    /// <summary>
    /// Bank accounts have no security code, so the reset does nothing.
    /// </summary>
    public class AddBankAccountViewModel : AddPaymentBaseViewModel
    {
        protected override void ResetSecurityCode()
        {
        }
    }
}
