using System.Windows.Input;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Forms.DX;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentMethodItemViewModel : NotifyPropertyChanged
{
	/// <summary>
	/// A row for a method on file: its slot's title, the method's details, and the alert it raises
	/// when it has expired.
	/// </summary>
	public PaymentMethodItemViewModel(PfxPaymentMethod method, PaymentMethodDisplayType displayType, ICommand command, string trackingScreenName)
		: this(null, PaymentSlot.FromId(method.Slot), command, method.GetKind(), method.GetDetails())
	{
		PaymentMethodInfo = method;
		if (method.Status == "Expired")
			PrimaryAlert = BillingAlert.PaymentExpired;
	}

	/// <summary>
	/// The backend's record of the method; null on a row that adds one.
	/// </summary>
	public PfxPaymentMethod PaymentMethodInfo { get; }
}

/// <summary>
/// The row that adds a payment method.
/// </summary>
public class AddPaymentMethodCellViewModel : PaymentMethodItemViewModel
{
	public AddPaymentMethodCellViewModel(ICommand command, string trackingScreenName)
		: base(null, null, command, LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.None)
	{
	}
}
