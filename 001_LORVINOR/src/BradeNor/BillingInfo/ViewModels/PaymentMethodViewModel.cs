/*
 * Backs the payment method detail screen for one slot. DisplayBankInfo and CreditCardInfo fill the
 * bindable fields from bank or card data and set IsBankInfo to choose which layout shows; a null
 * input goes to ClearData instead. SetAlertText turns a PaymentMethodItemViewModel's alert into
 * one short line of text, which is shown when IsAlert is true.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models.DTO.PFX.CdeService;
using PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentMethodViewModel : ViewModelBase
{
	/// <summary>
	/// Consulted for live feature flags. Here it decides whether the routing number is shown.
	/// </summary>
	private readonly IFeatureAvailability _featureAvailability;
	private readonly PaymentSlot _paymentSlot;
	private readonly bool _isPrepaid;

	#region Bindable Properties

	private string _paymentMethodTitle;
	private string _paymentMethodDescr;
	private string _methodDetailsTitle;
	private string _firstName;
	private string _lastName;
	private string _accountNumber;
	private string _routingNumber;
	private bool _isRoutingNumberVisible;
	private string _cardNumber;
	private string _cardExpiration;
	private bool _isBankInfo;
	private string _alertText;
	private bool _isAlert;

	public string PaymentMethodTitle
	{
		get => _paymentMethodTitle;
		set
		{
			_paymentMethodTitle = value;
			OnPropertyChanged();
		}
	}

	public string MethodDescr
	{
		get => _paymentMethodDescr;
		set
		{
			_paymentMethodDescr = value;
			OnPropertyChanged();
		}
	}

	public string MethodDetailsTitle
	{
		get => _methodDetailsTitle;
		set
		{
			_methodDetailsTitle = value;
			OnPropertyChanged();
		}
	}

	public string FirstName
	{
		get => _firstName;
		set
		{
			_firstName = value;
			OnPropertyChanged();
		}
	}

	public string LastName
	{
		get => _lastName;
		set
		{
			_lastName = value;
			OnPropertyChanged();
		}
	}

	public string AccountNumber
	{
		get => _accountNumber;
		set
		{
			_accountNumber = value;
			OnPropertyChanged();
		}
	}

	public string RoutingNumber
	{
		get => _routingNumber;
		set
		{
			_routingNumber = value;
			OnPropertyChanged();
		}
	}

	public bool IsRoutingNumberVisible
	{
		get => _isRoutingNumberVisible;
		set
		{
			_isRoutingNumberVisible = value;
			OnPropertyChanged();
		}
	}

	public string CardNumber
	{
		get => _cardNumber;
		set
		{
			_cardNumber = value;
			OnPropertyChanged();
		}
	}

	public string CardExpiration
	{
		get => _cardExpiration;
		set
		{
			_cardExpiration = value;
			OnPropertyChanged();
		}
	}

	public bool IsBankInfo
	{
		get => _isBankInfo;
		set
		{
			_isBankInfo = value;
			OnPropertyChanged();
		}
	}

	public ICommand UpdateCommand { get; }

	public string AlertText
	{
		get => _alertText;
		private set
		{
			_alertText = value;
			OnPropertyChanged();
		}
	}

	public bool IsAlert
	{
		get => _isAlert;
		private set
		{
			_isAlert = value;
			OnPropertyChanged();
		}
	}

	#endregion

	private Action? _paymentMethodChanged;

	#region Helper Methods

	private void DisplayBankInfo(PfxBankAccountInfo bankAccountInfo)
	{
		if (bankAccountInfo is null)
		{
			ClearData();
			return;
		}

		// Missing fields become empty strings, so these bindings never receive null.
		FirstName = bankAccountInfo.FirstName ?? string.Empty;
		LastName = bankAccountInfo.LastName ?? string.Empty;
		AccountNumber = bankAccountInfo.AccountNumberTail ?? string.Empty;
		RoutingNumber = bankAccountInfo.RoutingNumber ?? string.Empty;
		IsRoutingNumberVisible = _featureAvailability.LiveFeatureConfigEnabled(nameof(Feature.ShowPaymentMethodRoutingNumber));
		IsBankInfo = true;
	}

	private void CreditCardInfo(PfxCreditCardInfo creditCardInfo)
	{
		if (creditCardInfo is null)
		{
			ClearData();
			return;
		}

		CardNumber = creditCardInfo.LastFour ?? string.Empty;

		var expirationMonth = string.Empty;
		// The month is parsed and zero-padded, e.g. "7" becomes "07". Empty or non-numeric input
		// leaves the month empty.
		if (!string.IsNullOrEmpty(creditCardInfo.ExpirationMonth) && int.TryParse(creditCardInfo.ExpirationMonth, out var month))
		{
			expirationMonth = month.ToString("00");
		}

		// Only a four-character year is cut to its last two characters. Any other length gives an
		// empty year, so month "7" with a two-character year renders "07/".
		var expirationYear = creditCardInfo.ExpirationYear?.Length == 4 ? (creditCardInfo.ExpirationYear[2..] ?? string.Empty) : string.Empty;
		CardExpiration = $"{expirationMonth}/{expirationYear}";

		IsBankInfo = false;
	}

	private void SetAlertText(PaymentMethodItemViewModel paymentMethod)
	{
		string message;
		// None and in-route slots show whatever message the alert provides. Other methods show an
		// alert only when the payment has expired, and an update prompt is appended to it.
		if (paymentMethod.PaymentMethod == PaymentMethod.None || paymentMethod.PaymentMethod == PaymentMethod.InRoutePayment)
		{
			message = paymentMethod.PrimaryAlert.GetMessage(paymentMethod);
		}
		else
		{
			message = paymentMethod.PrimaryAlert == BillingAlert.PaymentExpired
				? $"{paymentMethod.PrimaryAlert.GetMessage(paymentMethod)} Please update or add a new payment method."
				: null;
		}

		if (string.IsNullOrEmpty(message))
		{
			AlertText = null;
			IsAlert = false;
			return;
		}

		const int stringSpaceBetween = 26;
		bool hasAlert;
		var title = paymentMethod.Title ?? string.Empty;
		var paymentMethodAlert = $@"{title}: {message}";
		var msgLength = paymentMethodAlert?.Length ?? 0;
		var numOfSpaces = 0;

		if (msgLength <= 0)
		{
			AlertText = null;
			IsAlert = false;
			return;
		}

		// Integer division gives 1 only for texts longer than 26 characters. For example, a
		// 40-character text gives 66/40 = 1, and a 20-character text gives 46/20 = 2.
		var stringPad = (msgLength + stringSpaceBetween) / paymentMethodAlert!.Length;

		// The Label only serves to build the text, which is copied out to AlertText below.
		var span = new Label() { TextColor = Colors.Black, FontAttributes = FontAttributes.Bold };

		if (stringPad == 1)
		{
			numOfSpaces = stringSpaceBetween;
			hasAlert = true;
		}
		else
		{
			numOfSpaces = 6;
			hasAlert = true;
		}

		// A 40-character text keeps its first 26 characters and the padding adds nothing, so long
		// alerts are cut to 26 characters. A 20-character text is longer than 6 and stays whole.
		// Texts of 6 or fewer characters take the else branch unchanged. Padding uses zero-width
		// spaces, so any padding added is invisible.
		if (msgLength > numOfSpaces)
		{
			span.Text += paymentMethodAlert![..Math.Min(stringSpaceBetween, msgLength)].PadRight(numOfSpaces, '\u200b');
		}
		else
		{
			span.Text += paymentMethodAlert![..msgLength];
		}

		AlertText = span.Text;
		// Both branches above set hasAlert to true, so reaching this point always shows the alert.
		IsAlert = hasAlert;
	}

	#endregion
}
