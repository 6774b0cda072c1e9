using LORVINOR.Core;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels;

/// <summary>
/// Shared e-mail step for account sign-up; busy and navigating flags are kept apart from the error
/// message state.
/// </summary>
public abstract class DXBaseEmailViewModel : ViewModelBase
{
	private bool _isBusy;
	/// <summary>
	/// Separate from the busy flag so a pending navigation can be tracked on its own.
	/// </summary>
	private bool _isNavigating;
	private string _emailErrorMessage;

	private readonly IUserManager _userManager;

	public ICommand EmailChangedCommand { get; }

	public override void PageAppearing()
	{
	}

	/// <summary>
	/// Public so pages can reset the e-mail entry from outside the view model.
	/// </summary>
	public void ClearEmail()
	{
	}

	public bool IsBusy
	{
		set { }
	}

	public bool IsNavigating
	{
		set { }
	}

	public string EmailErrorMessage
	{
		set { }
	}

	private void PrepopulateEmail()
	{
	}

	private void FillEmail(string email)
	{
	}

	private void EmailChangedHandler()
	{
	}

	private void HandleEmail(string email)
	{
	}
}
