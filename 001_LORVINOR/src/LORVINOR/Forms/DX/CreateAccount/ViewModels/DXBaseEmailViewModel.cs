/*
 * Base for the account-creation email pages: it checks the typed address, asks the user manager
 * whether it is already registered, and for a free address pushes the password page. Errors go
 * through two channels. EmailErrorMessage carries field problems and is copied onto Email.Error,
 * while EmailSubmitError holds a failed request's text. EmailChangedCommand clears both on every
 * edit. IsBusy covers the lookup and IsNavigating covers the push.
 */
using LORVINOR.Core;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.CreateAccount.Models;
using LORVINOR.Forms.DX.CreateAccount.Views;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels;

public abstract class DXBaseEmailViewModel : ViewModelBase
{
	private bool _isBusy;
	private bool _isNavigating;
	private string _emailErrorMessage;

	private readonly IUserManager _userManager;
	/// <summary>
	/// Not read here except to pass it, unchanged, to the password page.
	/// </summary>
	private readonly TempAccountInfo _accountInfo;
	private string _emailSubmitError;

	/// <summary>
	/// The email of the account being created: it must look like an address and be free at the backend.
	/// </summary>
	protected DXBaseEmailViewModel(IUserManager userManager, TempAccountInfo accountInfo)
	{
		_userManager = userManager;
		_accountInfo = accountInfo;
		Email = new ValidatableObject<string>();
		Email.AddRule(new EmailRule<string> { NullOrEmptyValidationMessage = Strings.RequiredField_Email, ValidationMessage = Strings.EnterValidEmail });
		EmailChangedCommand = new RelayCommand(EmailChangedHandler);
		// The lambda reads Email.Value when the command runs, not when it is built.
		ContinueCommand = new RelayCommand(() => HandleEmail(Email.Value));
	}

	public ValidatableObject<string> Email { get; }

	public IRelayCommand ContinueCommand { get; }

	public string EmailSubmitError { get => _emailSubmitError; set => SetProperty(ref _emailSubmitError, value); }

	public ICommand EmailChangedCommand { get; }

	public override void PageAppearing()
	{
	}

	public void ClearEmail()
	{
		Email.Value = null;
	}

	/// <summary>
	/// The new modifier hides an inherited IsBusy, so code holding this object as ViewModelBase
	/// reads the base member instead.
	/// </summary>
	public new bool IsBusy
	{
		get => _isBusy;
		set => SetProperty(ref _isBusy, value);
	}

	public bool IsNavigating
	{
		get => _isNavigating;
		set => SetProperty(ref _isNavigating, value);
	}

	public string EmailErrorMessage
	{
		get => _emailErrorMessage;
		// The chained assignment stores the message and puts the same text on the Email field.
		set => Email.Error = _emailErrorMessage = value;
	}

	private void PrepopulateEmail()
	{
	}

	private void FillEmail(string email)
	{
	}

	private void EmailChangedHandler()
	{
		EmailErrorMessage = null;
		EmailSubmitError = null;
	}

	/// <summary>
	/// A free, well-formed email moves on to the password; otherwise the page says why not.
	/// </summary>
	private async void HandleEmail(string email)
	{
		// Local validation runs first, so a malformed address never reaches the backend; only the
		// first rule error is shown.
		if (!Email.Validate())
		{
			EmailErrorMessage = Email.ValidationErrors.First();
			return;
		}

		IsBusy = true;
		var status = await _userManager.GetEmailStatus(email.Trim());
		IsBusy = false;
		// A status without a value means the lookup failed, and its ExtendedData is shown as the
		// submit error.
		if (!status.HasValue)
		{
			EmailSubmitError = status.ExtendedData;
			return;
		}
		if (status.Response.Registered)
		{
			EmailErrorMessage = Strings.ThisEmailAlreadyAssociated;
			return;
		}

		IsNavigating = true;
		await Shell.Current.Navigation.PushAsync(new DXAddPasswordPage(AddPasswordMode.NewAccount, email.Trim(), _accountInfo));
		IsNavigating = false;
	}
}
