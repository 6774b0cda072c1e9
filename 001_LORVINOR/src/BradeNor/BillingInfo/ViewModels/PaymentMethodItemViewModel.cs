/*
 * Describes one row in the payment method list. The slot, method kind, icon, command and prepaid
 * flag are fixed at construction. The title comes from the slot, and SetDescription chooses the
 * two description lines according to the method kind. IsEmpty is derived from the description, and
 * HasAlert from the current PrimaryAlert.
 */
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Forms.BillingInfo.Models;
using BradeNor.Resources;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentMethodItemViewModel
{
	private readonly ImageSource _icon;
	private readonly PaymentSlot _slot;
	private readonly PaymentMethod _paymentMethod;
	private readonly string _title;
	private string _description;
	private string _secondDescription;
	private readonly bool _isEmpty;
	private bool _isErrorAlert;
	private LORVINOR.Forms.BillingInfo.Models.BillingAlert _primaryAlert;
	private readonly bool _isPrepaid;
	private readonly ICommand _command;

	#region Properties

	public ImageSource Icon => _icon;

	public PaymentSlot Slot => _slot;

	public PaymentMethod PaymentMethod => _paymentMethod;

	public string Title => _title;

	public string Description
	{
		get => _description;
		private set
		{
			_description = value;
		}
	}

	public string SecondDescription
	{
		get => _secondDescription;
		private set
		{
			_secondDescription = value;
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// This is true only when no description was found, e.g. a bank account with no stored
	/// description and no default. Card and None rows fall back to resource strings instead.
	/// </summary>
	public bool IsEmpty => string.IsNullOrEmpty(_description);

	public bool HasAlert => PrimaryAlert != LORVINOR.Forms.BillingInfo.Models.BillingAlert.NoAlert;

	public bool IsErrorAlert
	{
		set => _isErrorAlert = value;
	}

	public LORVINOR.Forms.BillingInfo.Models.BillingAlert PrimaryAlert
	{
		get => _primaryAlert;
		set
		{
			_primaryAlert = value;
			OnPropertyChanged();
		}
	}

	public bool IsPrepaid => _isPrepaid;

	public ICommand Command => _command;

	#endregion

	#region Constructors

	public PaymentMethodItemViewModel(ImageSource icon, PaymentSlot paymentSlot, ICommand command,
		LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod paymentMethod, string? defaultDescr = null, bool isPrepaid = false)
	{
		_icon = icon;
		_slot = paymentSlot;
		_paymentMethod = paymentMethod;
		_command = command;
		_title = PaymentMethod.GetTitle(paymentSlot);
		_isPrepaid = isPrepaid;
		SetDescription(paymentMethod, defaultDescr);
	}

	#endregion

	#region Functions

	/// <summary>
	/// Card rows put the card's own description (or the default) on the second line and the slot
	/// text (or the credit card plan string) on the first. Bank and in-route rows show the method's
	/// description or the default on one line. None and unknown kinds show the default or the
	/// set-up prompt.
	/// </summary>
	private void SetDescription(LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod paymentMethod, string? defaultDescription)
	{
		switch (paymentMethod)
		{
			case PaymentMethod.BankAccount:
				SecondDescription = string.Empty;
				Description = paymentMethod.GetDescription() ?? defaultDescription;
				break;
			case PaymentMethod.Card:
				SecondDescription = paymentMethod.GetDescription() ?? defaultDescription;
				Description = _slot.GetDescription() ?? Strings.PaymentPlanCreditCard;
				break;
			case PaymentMethod.InRoutePayment:
				SecondDescription = string.Empty;
				Description = paymentMethod.GetDescription() ?? defaultDescription;
				break;
			case PaymentMethod.None:
			default:
				SecondDescription = string.Empty;
				Description = defaultDescription ?? Strings.PaymentPlanSetUp;
				break;
		}
	}

	#endregion
}
