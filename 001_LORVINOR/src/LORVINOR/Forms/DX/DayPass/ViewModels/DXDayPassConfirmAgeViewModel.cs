using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.DayPass.Views;
using BradeNor;
using BradeNor.Resources;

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
	private DateTime? _birthdayDate;
	private string _errorMessage;

	/// <summary>
	/// Starts from the birthday on the member's account, if it has one.
	/// </summary>
	public DXDayPassConfirmAgeViewModel(IUserManager userManager)
	{
		_userManager = userManager;
		_adultAge = 18;
		CurrentCultureDateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		NextCommand = new AsyncRelayCommand(NextAsync);
		BirthdayDate = userManager.User?.BirthDate;
	}

	public DateTime? BirthdayDate 
	{
		get => _birthdayDate;
		set
		{
			if (SetProperty(ref _birthdayDate, value))
				BirthdayChanged();
		}
	}
	/// <summary>
	/// Get-only, so the displayed date format is the culture's format as read once.
	/// </summary>
	public string CurrentCultureDateFormat { get; }

	public string Age
	{
		get => _age;
		set => SetProperty(ref _age, value);
	}

	/// <summary>
	/// Why the member can't go on: no birthday, or too young for a day pass.
	/// </summary>
	public string ErrorMessage
	{
		get => _errorMessage;
		private set => SetProperty(ref _errorMessage, value);
	}

	public ICommand NextCommand { get; }

	/// <summary>
	/// Whole years since the birthday, as of today; null without a birthday.
	/// </summary>
	private int? YearsOld
	{
		get
		{
			if (BirthdayDate is not { } birthday)
				return null;
			var years = DateTime.Today.Year - birthday.Year;
			return birthday.Date > DateTime.Today.AddYears(-years) ? years - 1 : years;
		}
	}

	private void BirthdayChanged()
	{
		ErrorMessage = null;
		Age = YearsOld is int years ? string.Format(years == 1 ? Strings.YearOldFormat : Strings.YearsOldFormat, years) : null;
	}

	/// <summary>
	/// A member under the adult age is refused; an adult's birthday goes to their account, and they go
	/// on to the guest waiver.
	/// </summary>
	private async Task NextAsync()
	{
		if (YearsOld is not int years)
		{
			ErrorMessage = Strings.EnteredDateBirthIncorrectly;
			return;
		}

		if (years < _adultAge)
		{
			ErrorMessage = Strings.TooYoungToClaimDayPassMessage;
			return;
		}

		var response = await _userManager.UpdateBirthDate(BirthdayDate.Value);
		if (response.ResponseCode != PFXResponseCodes.Success)
		{
			ErrorMessage = response.ExtendedData;
			return;
		}

		await Shell.Current.Navigation.PushAsync(new DXDayPassGuestWaiverPage());
	}
}
