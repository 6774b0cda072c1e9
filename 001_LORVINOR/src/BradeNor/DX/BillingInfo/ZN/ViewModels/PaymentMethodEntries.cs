using System.Windows.Input;
using PF.Models.DTO.PFX.CdeService;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

/// <summary>
/// The payment methods list's entry that opens the recurring payment.
/// </summary>
public class RecurringPaymentViewModel : PaymentMethodViewModel
{
	public RecurringPaymentViewModel(ICommand command) : base(command)
	{
	}
}

/// <summary>
/// The entry that adds a payment method of the slot's type.
/// </summary>
public class AddPaymentMethodViewModel : PaymentMethodViewModel
{
	public AddPaymentMethodViewModel(string paymentType, ICommand command) : base(command)
	{
		IsBankAccount = paymentType == PaymentType.BANK_ACCOUNT;
	}

	public bool IsBankAccount { get; }
}

/// <summary>
/// A card or bank account on file, with its icon.
/// </summary>
public class ActivePaymentMethodViewModel : PaymentMethodInfoViewModel
{
	public ActivePaymentMethodViewModel(string icon, PaymentMethod paymentMethod, ICommand command) : base(paymentMethod, command)
	{
		Icon = icon;
		IsBankAccount = paymentMethod.PaymentType == PaymentType.BANK_ACCOUNT;
	}

	public string Icon { get; }

	public bool IsBankAccount { get; }
}
