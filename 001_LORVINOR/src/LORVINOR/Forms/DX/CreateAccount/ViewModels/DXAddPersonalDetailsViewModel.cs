/*
 * Collects a new member's first name, last name and country, checks them, and passes them on to
 * the email step. The constructor runs InitValidation first, which gives each name a
 * ValidatableObject with a non-empty rule, wrapped in an entry view model. The country comes from
 * the region detection bottom popup, whose callback sets SelectedCountry. GoToAddEmailPageAsync
 * validates all three fields together. Only when every one passes does it build a TempAccountInfo
 * and push the email page.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.CreateAccount.Models;
using LORVINOR.Forms.DX.CreateAccount.Views;
using LORVINOR.Forms.DX.RegionDetection;
using BradeNor;
using BradeNor.Resources;
using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels;

public class DXAddPersonalDetailsViewModel : ViewModelBase
{
	private readonly IOnboardRouter _onboardRouter;

	private DXRegionItemModel? _selectedCountry;
	private string _firstNameErrorMessage;
	private string _lastNameErrorMessage;
	
	private List<DXRegionItemModel>? _regions;
	private DXEntryWithErrorViewModel<string>? _firstName;
	private DXEntryWithErrorViewModel<string>? _lastName;
	private string _header;
	private string _description;
	private string _countryErrorMessage;

	/// <summary>
	/// The first step of a new account: the member's names and the country they sign up in.
	/// </summary>
	public DXAddPersonalDetailsViewModel()
	{
		// InitValidation must run here, before any command executes, because FirstName and
		// LastName are read with the null-forgiving operator.
		_onboardRouter = DependencyContainer.Resolve<IOnboardRouter>();
		InitValidation();
		// The popup callback wraps the picked country in a new DXRegionItemModel; assigning it
		// through SelectedCountry also clears any country error.
		SelectCountryCommand = new AsyncRelayCommand(() => Shell.Current.CurrentPage.ShowPopupAsync(new DXRegionDetectionBottomPopup(country => SelectedCountry = new DXRegionItemModel(country))));
		GoToAddEmailPageCommand = new AsyncRelayCommand(GoToAddEmailPageAsync);
		GoToLogInPageCommand = new AsyncRelayCommand(async () =>
		{
			// The create-account pages are popped without animation before the state machine moves
			// on, so they are no longer on the back stack.
			await Shell.Current.Navigation.PopToRootAsync(false);
			await DependencyContainer.Resolve<IStateMachine>().NavigateToEmailAsync(true);
		});
	}

	public string Header { get => _header; set => SetProperty(ref _header, value); }

	public string Description { get => _description; set => SetProperty(ref _description, value); }

	public string CountryErrorMessage { get => _countryErrorMessage; private set => SetProperty(ref _countryErrorMessage, value); }

	public ICommand SelectCountryCommand { get; }

	public List<DXRegionItemModel>? Regions
	{
		set => _regions = value;
	}
	public override void PageAppearing()
	{
		
	}

	public ValidatableObject<string>? FirstNameValidatableObject { get; private set; }
	public ValidatableObject<string>? LastNameValidatableObject { get; private set; }
	
	public DXEntryWithErrorViewModel<string> FirstName
	{
		get => _firstName!;
		private set => _firstName = value;
	}
	
	public DXEntryWithErrorViewModel<string> LastName
	{
		get => _lastName!;
		private set => _lastName = value;
	}

	public DXRegionItemModel? SelectedCountry
	{
		get => _selectedCountry;
		set
		{
			// Any assignment clears the country error, even assigning null; GoToAddEmailPageAsync
			// sets it again when the country is still missing.
			SetProperty(ref _selectedCountry, value);
			CountryErrorMessage = null;
		}
	}

	public string LastNameErrorMessage
	{
		set { }
	}

	public ICommand GoToLogInPageCommand { get; }
	public ICommand GoToAddEmailPageCommand { get; }

	private void InitValidation()
	{
		FirstNameValidatableObject = new ValidatableObject<string>();
		FirstNameValidatableObject.AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.RequiredField_FirstName });
		LastNameValidatableObject = new ValidatableObject<string>();
		LastNameValidatableObject.AddRule(new IsNotNullOrEmptyRule<string> { ValidationMessage = Strings.RequiredField_LastName });
		FirstName = new DXEntryWithErrorViewModel<string>(FirstNameValidatableObject);
		// Each callback writes the reported error back onto the same entry view model, so the
		// entry shows it.
		FirstName.ErrorChanged = error => FirstName.Error = error;
		LastName = new DXEntryWithErrorViewModel<string>(LastNameValidatableObject);
		LastName.ErrorChanged = error => LastName.Error = error;
	}

	/// <summary>
	/// Both names and a country are needed before the email step.
	/// </summary>
	private async Task GoToAddEmailPageAsync()
	{
		// Both names are validated and the country message is set before the check, so all three
		// errors appear together instead of one at a time.
		FirstName.ValidationCommand.Execute(null);
		LastName.ValidationCommand.Execute(null);
		CountryErrorMessage = SelectedCountry is null ? Strings.RequiredField_Country : null;
		if (!FirstName.IsModalValid || !LastName.IsModalValid || SelectedCountry is null)
			return;

		// Names are trimmed, so " Ann " is sent as "Ann"; only the country code of the selected
		// region is kept.
		var accountInfo = new TempAccountInfo
		{
			FirstName = FirstNameValidatableObject.Value.Trim(),
			LastName = LastNameValidatableObject.Value.Trim(),
			Country = SelectedCountry.Region.CountryCode
		};
		await Shell.Current.Navigation.PushAsync(new DXAddEmailPage(accountInfo));
	}
}
