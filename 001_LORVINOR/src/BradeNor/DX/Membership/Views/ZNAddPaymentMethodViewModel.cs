/*
 * Decides, for each navigation request from the embedded add-payment page, whether the web view
 * may continue. HandleNavigationAttempt handles three cases. A URL matching the blocked domain
 * pattern that is neither the callback deeplink nor one known static page becomes an error alert
 * and is cancelled. The callback deeplink closes the view, and anything else is allowed. Error
 * codes found in the URL pick an AddCardErrorType, which adds extra alert text and decides whether
 * an error log is sent.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Input;
using BranchSDK;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.Platforms.iOS.Services;
using BradeNor.PXS;
using PaymentMethod = PF.Models.DTO.PFX.CdeService.PaymentMethod;
using PaymentType = PF.Models.DTO.PFX.CdeService.PaymentType;

namespace BradeNor.DX.Membership.Views;

public partial class ZNAddPaymentMethodViewModel : ViewModelBase
{
    private readonly string CheckoutSuccessCode;
    private readonly string errorMessageQueryParam;
    /// <summary>
    /// Codes are matched as substrings of the URL. Bank's list is empty, so it never matches, and
    /// Timeout has no entry, so only CreditCard can be chosen.
    /// </summary>
    private readonly Dictionary<AddCardErrorType?, List<string>> _znErrorsCodesMapping = new() 
    {
		{ AddCardErrorType.CreditCard, new List<string> { "429", "C9-999-020" } },
		{ AddCardErrorType.Bank, new List<string>() }
	};
    
    private bool _setAsPrimaryBilling;
    private readonly string _callbackDeeplink;
    private readonly Func<Task> _updateCallback;
    private bool _isLoading;
    private readonly string paymentBackConfirmationMessage;

    public ICommand BackCommand { get; }
    public string PaymentUri { get; }
    public bool SetAsPrimaryBilling { set => SetField(ref _setAsPrimaryBilling, value); }
    public bool IsLoading { set => SetField(ref _isLoading, value); }
    public ICommand SetAsPrimaryCheckboxCommand { get; }

    public async void HandleNavigationAttempt(DecisionHandlerDelegate handler)
	{
		var forbiddenUrl = "zeronettry\\.com";
		var containsZeroNetUrl = Regex.IsMatch(handler.Uri, forbiddenUrl, RegexOptions.IgnoreCase);
		var isSuccessUrl = handler.Uri.Contains(_callbackDeeplink, StringComparison.OrdinalIgnoreCase);
		// When nothing matches, FirstOrDefault yields a default pair whose Key is null, so
		// hasError is false. For example, a URL containing "429" yields CreditCard.
		var errorType = _znErrorsCodesMapping.FirstOrDefault(x => x.Value.Any(code => handler.Uri.Contains(code))).Key;
		var hasError = errorType != null;

		if (containsZeroNetUrl && !isSuccessUrl && !handler.Uri.Contains("/JanusOSR/public-html-files/unsecure/Aav/index.v2.html"))
		{
			// new Uri throws if the URL is not absolute.
			var decodedUrl = System.Web.HttpUtility.ParseQueryString(new Uri(handler.Uri).Query);
			var messageToEncode = decodedUrl.Get("messageToEncode");
			// A value of "None" means no message. If the parameter is absent, the message stays
			// null.
			var message = messageToEncode == "None" ? "" : messageToEncode;

			switch (errorType)
			{
				case AddCardErrorType.Timeout:
					message = Language.CommonWords.ConnectionIssue;
					break;
				case AddCardErrorType.CreditCard:
					// Empty parts are dropped so a blank server message leaves no leading newline.
					message = string.Join("\n", new [] { message, Language.CommonWords.PleaseReenterBillingInformationCreditCard }.Where(x => !string.IsNullOrEmpty(x)));
					break;
				case AddCardErrorType.Bank:
					message = string.Join("\n", new [] { message, Language.CommonWords.PleaseReenterBillingInformationBank }.Where(x => !string.IsNullOrEmpty(x)));
					break;
			}

            // The same code suffix is appended whatever the error type.
            message += $" {Language.CommonWords.ErrorCode} 102";

			// The alert is not awaited, so the navigation is cancelled immediately.
			Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(Language.Menu.PaymentErrorTitle, message, Language.Menu.CloseButton1);
			handler.Invoke(PolicyAction.CANCEL);

			// Logging only happens for a mapped code, which here can only be CreditCard.
			if (hasError)
			{
				PFXService.Instance.SendZNLogMenu(new () 
				{ 
					{ "Payment Type", "New Card" }, 
					{ "Source", "ZN Add Payment Modal" }, 
					{ "Result", "Error" }, 
					{ "Error Code", "F00064" } 
				});
			}
			return;
		}

		if (isSuccessUrl)
		{
			if (_setAsPrimaryBilling)
			{
				// Both branches close the view, and the answer from this two-button alert is not
				// read.
				await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(Language.Menu.WarningTitle, Language.MenuPaymentMethods.ChangePrimaryPaymentMessage, Language.Menu.ButtonOKText, Language.Menu.ButtonCancelText);
				await CloseAddPaymentView();
			}
			else
			{
				await CloseAddPaymentView();
			}

			// Cancelled so the web view does not try to load the deeplink itself.
			handler.Invoke(PolicyAction.CANCEL);
			return;
		}

		handler.Invoke(PolicyAction.ALLOW);
	}

	private void ConfirmBackNavigation()
	{
		// The view closes only when the callback reports false, the second button; otherwise
		// editing continues.
		Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(
			Language.Menu.WarningTitle, 
			string.Join("\n", new [] { paymentBackConfirmationMessage, Language.MenuContactPreferences.DiscardText }.Where(x => !string.IsNullOrEmpty(x))), 
			Language.MenuContactPreferences.KeepEditingText, 
			Language.MenuContactPreferences.DiscardText, 
			async (bool result) => { if (!result) await CloseAddPaymentView(); });
	}

	private async Task<bool> CheckBankVerificationAsync()
	{
		var response = await PFXService.Instance.GetPaymentMethods();

		// Any other status, or a non-empty bank error, skips verification: the view closes and the
		// method returns true.
		if (response.StatusCode == 200 && string.IsNullOrEmpty(response.HasBankError))
		{
			var paymentMethods = new ObservableCollection<PaymentMethod>(response.Data.PaymentMethods);
			// Only the first bank account in the list is verified.
			var bankMethod = paymentMethods.FirstOrDefault(pm => pm.PaymentType == PaymentType.BANK_ACCOUNT);

			if (bankMethod != null)
			{
				var verifyBankResponse = await PFXService.Instance.VerifyBankById(bankMethod.intptyBankId.ToUpper());

					// A failed call or Data of true both keep the view open: the user is alerted,
					// the page is scrolled to the banks section, and false is returned.
					if (verifyBankResponse.StatusCode != 200 || verifyBankResponse.Data == true)
					{
						if (_isLoading)
						{
							IsLoading = false;
						}

					var message = Language.CommonWords.WeNeedMoreInformation;

					// The full status and error code are added only when the call failed, not when
					// Data was true.
					if (verifyBankResponse.StatusCode != 200)
						message = $"{message}\n\n Full Error: {verifyBankResponse.StatusCode} | {verifyBankResponse.ErrorResponse.Code}";

					await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert(Language.CommonWords.BillingIssueTitle, message, Language.CommonWords.UpdateBilling);

					PXSPage.EnqueueAsyncJSCommand(PXSPage.GetJsCommand(new DynamicPopupCommands { ScrollToBanksSection = true }));

					return false;
				}
				else
				{
					await CloseAddPaymentView();
					return true;
				}
			}
		}

		await CloseAddPaymentView();
		return true;
	}

	private enum AddCardErrorType
	{
		Timeout,
		CreditCard,
		Bank
	}
}
