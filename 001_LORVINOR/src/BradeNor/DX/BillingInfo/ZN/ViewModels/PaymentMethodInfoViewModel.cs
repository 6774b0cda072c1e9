/*
 * Abstract base for payment-method entries that carry a PaymentMethod, which is set through a
 * write-only property. It also holds two read-only format strings and exposes read-only Type,
 * LastFourDigits and Text strings.
 */
using System.Runtime.CompilerServices;
using PF.Models.DTO.PFX.CdeService;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public abstract partial class PaymentMethodInfoViewModel : PaymentMethodViewModel
{
	private PaymentMethod _paymentMethod;
	private readonly string _lastDigitsFormat;
	private readonly string _expirationFormat;

	/// <summary>
	/// Write-only: the value can be replaced at any time but can only be read inside the class.
	/// </summary>
	public PaymentMethod PaymentMethod { set => _paymentMethod = value; }

	public string Type { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }

	public string LastFourDigits { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }

	public string Text { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
}
