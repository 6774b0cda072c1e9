/*
 * View model for the billing tab. Each time its page appears, it starts two separate loads through
 * _pfx, one for the balance summary and one for payment methods, and passes both the same
 * feature-toggle flag. The billing load sets the next due amount and date. The payment-method load
 * rebuilds PaymentMethods as a recurring-payment entry followed by entries for credit-card and
 * bank-account slots. An unsuccessful response is logged to analytics and leaves earlier values
 * untouched, while an exception sets State to Error.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Collections;
using LORVINOR.Forms.Support;
using PF.Models.DTO.PFX.CdeService;
using PF.Plugin.Message;
using BradeNor.Resources.Localization;
using BradeNor.Support;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public class BillingInfoTabViewModel : ViewModelBase
{
	private IPFX _pfx;

	/// <summary>
	/// Static, so every instance shares it, and each message on the bus overwrites it.
	/// </summary>
	public static string CallbackDeeplink;
	private ContentViewState _state;
	/// <summary>
	/// This one readonly instance is returned by PaymentMethods, so bindings see in-place Clear and
	/// Add changes rather than a replaced collection.
	/// </summary>
	private readonly ObservableCollection<PaymentMethodViewModel> _paymentMethods = new();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public override void PageAppearing()
	{
		// The same flag becomes the force-update argument for billing info and the useCache
		// argument for payment methods.
		var isNeedForceUpdate = FeatureToggle.IsDXCreditCardFixEnabled();

		// Neither task is awaited, so both loads run at once and may finish in either order.
		LoadBillingInfoAsync(isNeedForceUpdate);
		LoadPaymentMethodsAsync(isNeedForceUpdate);
	}

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	static BillingInfoTabViewModel()
	{
		// The static constructor registers the listener once for the type. A null payload stores
		// null.
		MessageBus.Listen("BillingInfo.CallbackDeeplink").WhenReceived(m =>
		{
			CallbackDeeplink = (string)m.Data;
		});
	}

	private ICommand OpenPaymentCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
	private ICommand AddCreditCardCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
	private ICommand AddBankAccountCommand { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get; }
	public ContentViewState State { set { _state = value; OutputPropertyChanged(); } }
	public decimal? PaymentNextDue { set => OutputPropertyChanged(); }
	public DateTime? PaymentNextDate { set => OutputPropertyChanged(); }
	public ObservableCollection<PaymentMethodViewModel> PaymentMethods { [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)] get => _paymentMethods; }

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	private async Task LoadBillingInfoAsync(bool isNeedForceUpdate)
	{
		try
		{
			var billingInfoResponse = await _pfx.GetBillingInformationAsync(isNeedForceUpdate);

			// On failure, the response is replaced by one that carries a single
			// repeatable-operation error and the original correlation id, and that replacement is
			// what gets logged.
			if (!billingInfoResponse.IsSuccessful)
			{
				var error = new PFXServiceError
				{
					HandlingDecision = PFXServicesResponse.ResultMessageHandlingDecision.OperationRepeatable
				};

				billingInfoResponse = new PFXServicesResponse<BillingInfoDetails>
				{
					Errors = [error],
					CorrelationId = billingInfoResponse.CorrelationId
				};

				App.Analytics.LogEventConnectionError(billingInfoResponse);
				return;
			}

			// PaymentDueAmount wins unless it is exactly zero. For example, 0 and 40 gives 40,
			// while 25 and 40 gives 25.
			var paymentNextDue = billingInfoResponse.Result.BalanceSummary.PaymentDueAmount == 0
				? billingInfoResponse.Result.BalanceSummary.DueAmount
				: billingInfoResponse.Result.BalanceSummary.PaymentDueAmount;

			// When nothing is due, the date is set to DateTime.MaxValue instead of the server's
			// DueDate, so a non-null date is still published.
			if (paymentNextDue == 0)
			{
				this.PaymentNextDue = paymentNextDue;
				this.PaymentNextDate = DateTime.MaxValue;
			}
			else
			{
				this.PaymentNextDue = paymentNextDue;
				this.PaymentNextDate = billingInfoResponse.Result.BalanceSummary.DueDate;
			}
		}
        catch
        {
			// Any exception, including a NullReferenceException from a null Result or
			// BalanceSummary, marks the whole tab as Error.
			State = ContentViewState.Error;
        }
	}

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	private async Task LoadPaymentMethodsAsync(bool isNeedForceUpdate)
	{
		try
		{
			var response = await _pfx.GetPaymentMethodsAsync(includeVoided: false, useCache: isNeedForceUpdate);

			if (!response.IsSuccessful)
			{
				var error = new PFXServiceError
				{
					HandlingDecision = PFXServicesResponse.ResultMessageHandlingDecision.OperationRepeatable
				};

				// This is the same replacement as the billing path, except that the status code is
				// also carried over before logging.
				response = new PFXServicesResponse<PfxPaymentMethodsResponse>
				{
					Errors = [error],
					CorrelationId = response.CorrelationId,
					StatusCode = response.StatusCode
				};

				App.Analytics.LogEventConnectionError(response);
				return;
			}

			// The list is cleared only after a successful response, so a failed reload keeps the
			// previous entries.
			_paymentMethods.Clear();
			// A recurring-payment entry is always first. Its command opens RecurringPaymentPage as
			// a sheet and does not await it.
			_paymentMethods.Add(new RecurringPaymentViewModel(new Command(() =>
			{
				PageNavigation.OpenPageSheetAsync<RecurringPaymentPage>();
			})));

			// Slot types are compared ignoring case, and slots of any other type are dropped.
			var paymentSlots = response.Result.PaymentSlots.Where(x => string.Equals(x.PaymentType, PaymentType.CREDIT_CARD, StringComparison.InvariantCultureIgnoreCase) || string.Equals(x.PaymentType, PaymentType.BANK_ACCOUNT, StringComparison.InvariantCultureIgnoreCase));

			foreach (var paymentSlot in paymentSlots)
			{
				// Only the first ACTIVE method in a slot is shown; a slot with no active method
				// gets an add entry instead.
				var paymentMethod = paymentSlot.PaymentMethods.FirstOrDefault(x => x.PaymentMethodState == PaymentMethodState.ACTIVE);

				if (paymentMethod is null)
				{
					var paymentType = paymentSlot.PaymentType;

					ICommand onClickCommand;

					// This `is` constant pattern is an ordinal, case-sensitive match, unlike the
					// filter above. A slot whose type differs only in case therefore reaches
					// continue and gets no entry.
					if (paymentType is PaymentType.BANK_ACCOUNT)
					{
						onClickCommand = AddBankAccountCommand;
					}
					else if (paymentType is PaymentType.CREDIT_CARD)
					{
						onClickCommand = AddCreditCardCommand;
					}
					else
					{
						continue;
					}

					// The new Command wraps the chosen add command and runs it with a null
					// parameter.
					_paymentMethods.Add(new AddPaymentMethodViewModel(paymentType, new Command(() => onClickCommand.Execute(null))));
				}
				else
				{
					var paymentType = paymentMethod.PaymentType;

					ICommand onClickCommand;

					if (paymentType == PaymentType.BANK_ACCOUNT)
					{
						// The lambda captures this iteration's paymentMethod, so the command opens
						// the detail page for that slot's method.
						onClickCommand = new Command(() => PageNavigation.OpenPageAsync<BankAccountInformationPage>(new PfxPaymentMethodArgs(Icons.icon_bank, paymentMethod)));
					}
					else if (paymentType == PaymentType.CREDIT_CARD)
					{
						onClickCommand = new Command(() => PageNavigation.OpenPageAsync<CreditCardInformationPage>(new PfxPaymentMethodArgs(Icons.icon_creditcard, paymentMethod)));
					}
					else
					{
						continue;
					}

					_paymentMethods.Add(new ActivePaymentMethodViewModel(Icons.icon_creditcard, paymentMethod, onClickCommand));
				}
			}
		}
        catch
        {
            // Any entries added before the exception stay in the list.
            State = ContentViewState.Error;
        }
	}
}
