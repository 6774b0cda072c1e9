/*
 * Abstract base for every payment-method list entry. It stores the ICommand given to its
 * constructor and returns that same command from the read-only Command property.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Forms.DX;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public abstract class PaymentMethodViewModel : NotifyPropertyChanged
{
	private readonly ICommand _command;

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	protected PaymentMethodViewModel(ICommand command)
	{
		// No null check is made, so a null command is stored and returned as null.
		_command = command;
	}

	public ICommand Command { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get => _command; }
}
