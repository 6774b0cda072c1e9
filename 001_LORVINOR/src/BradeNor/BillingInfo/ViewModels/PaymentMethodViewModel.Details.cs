using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.CdeService;
using BradeNor.BillingInfo.Views;
using BradeNor.Resources;

namespace BradeNor.BillingInfo.ViewModels;

public partial class PaymentMethodViewModel
{
	readonly IPFX _pfx;
	readonly PfxPaymentMethod _paymentMethodInfo;
	string _errorText;

	/// <summary>
	/// The details of the method in a row of the billing page; when it changes, the page that
	/// opened it hears so.
	/// </summary>
	public PaymentMethodViewModel(PaymentMethodItemViewModel paymentMethod, Action paymentMethodChanged, IPFX pfx, IFeatureAvailability featureAvailability)
	{
		_pfx = pfx;
		_featureAvailability = featureAvailability;
		_paymentSlot = paymentMethod.Slot;
		_isPrepaid = paymentMethod.IsPrepaid;
		_paymentMethodInfo = paymentMethod.PaymentMethodInfo;
		_paymentMethodChanged = paymentMethodChanged;

		PaymentMethodTitle = paymentMethod.Title;
		MethodDescr = _paymentSlot?.Description;
		MethodDetailsTitle = _paymentMethodInfo?.PaymentMethodType == PaymentMethodType.Bank ? Strings.BankText : Strings.CreditCardText;
		if (_paymentMethodInfo?.PaymentMethodType == PaymentMethodType.Bank)
			DisplayBankInfo(_paymentMethodInfo.BankAccount);
		else
			CreditCardInfo(_paymentMethodInfo?.CreditCard);
		SetAlertText(paymentMethod);

		UpdateCommand = new AsyncRelayCommand(UpdateAsync);
		SetAsRecurringCommand = new AsyncRelayCommand(SetAsRecurringAsync);
	}

	public bool CanSetAsRecurring => _paymentMethodInfo is { IsRecurring: false };

	/// <summary>
	/// Makes this method the recurring one; the recurring one before it becomes the backup.
	/// </summary>
	public ICommand SetAsRecurringCommand { get; }

	public string ErrorText
	{
		get => _errorText;
		private set => SetProperty(ref _errorText, value);
	}

	/// <summary>
	/// The recurring method is the member's payment at the billing service, entered anew on its edit
	/// page in the way the club takes payments; a backup or prepaid method is replaced in its slot.
	/// </summary>
	async Task UpdateAsync()
	{
		if (_paymentSlot != PaymentSlot.Recurring)
		{
			await Shell.Current.Navigation.PushAsync(IsBankInfo
				? new AddBankAccountPage(_paymentSlot, OnPaymentMethodChanged)
				: new AddCreditCardPage(_paymentSlot, OnPaymentMethodChanged));
			return;
		}
		var billing = await _pfx.LoadBffBillingAsync();
		if (!billing.Ok)
		{
			ErrorText = billing.Error?.Message;
			return;
		}
		await Shell.Current.Navigation.PushAsync(new DXEditBillingInfoPage(new DXEditBillingInfoViewModel(_pfx,
			DependencyContainer.Resolve<IDialogService>(), DependencyContainer.Resolve<IKeyboardHelperService>(), OnPaymentMethodChanged)));
	}

	async Task SetAsRecurringAsync()
	{
		var response = await _pfx.SetRecurringPaymentMethodAsync(_paymentMethodInfo.Id);
		if (response.IsSuccess)
			OnPaymentMethodChanged();
		else
			ErrorText = response.Error?.Message;
	}

	/// <summary>
	/// Back to the billing page, which loads the methods on file again.
	/// </summary>
	void OnPaymentMethodChanged()
	{
		Shell.Current.Navigation.PopAsync();
		_paymentMethodChanged?.Invoke();
	}

	void ClearData()
	{
		FirstName = LastName = AccountNumber = RoutingNumber = CardNumber = CardExpiration = string.Empty;
		IsRoutingNumberVisible = false;
	}
}
