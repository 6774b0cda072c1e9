using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.DayPass.ViewModels;

public class DXDayPassConfirmAgeViewModel : ViewModelBase
{
	private readonly IDialogService _dialogService;
	private readonly IUserManager _userManager;

	private string _age;
	private bool _showSuggestToChangeBirthdayDialog;
	/// <summary>
	/// Read-only, so the age threshold for the check stays fixed for the lifetime of this screen.
	/// </summary>
	private readonly int _adultAge;

	public DateTime? BirthdayDate 
	{
		set { }
	}
	/// <summary>
	/// Get-only, so the displayed date format is the culture's format as read once.
	/// </summary>
	public string CurrentCultureDateFormat { get; }

	public string Age
	{
		set { }
	}

	public ICommand NextCommand { get; }

	private void BirthdayChanged()
	{
	}
}
