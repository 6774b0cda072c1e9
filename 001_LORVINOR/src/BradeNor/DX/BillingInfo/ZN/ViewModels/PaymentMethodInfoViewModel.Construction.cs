/*
 * Base constructor for the payment method info view models: it keeps the payment method and passes
 * the command on.
 */
using System.Windows.Input;
using PF.Models.DTO.PFX.CdeService;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public abstract partial class PaymentMethodInfoViewModel
{
	protected PaymentMethodInfoViewModel(PaymentMethod paymentMethod, ICommand command) : base(command)
	{
		PaymentMethod = paymentMethod;
	}
}
