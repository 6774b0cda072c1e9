using System.Windows.Input;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.RegionDetection;
using BradeNor;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels;

public class DXAddPersonalDetailsViewModel : ViewModelBase
{
	private readonly IOnboardRouter _onboardRouter;

	/// <summary>
	/// Country choice from the region list; null until one is picked.
	/// </summary>
	private DXRegionItemModel? _selectedCountry;
	private string _firstNameErrorMessage;
	private string _lastNameErrorMessage;
	
	private List<DXRegionItemModel>? _regions;
	private DXEntryWithErrorViewModel<string>? _firstName;
	private DXEntryWithErrorViewModel<string>? _lastName;

	public List<DXRegionItemModel>? Regions
	{
		set => _regions = value;
	}
	public override void PageAppearing()
	{
		
	}

	/// <summary>
	/// Private setters keep the validation objects owned by this screen, so only its own setup can
	/// replace them.
	/// </summary>
	public ValidatableObject<string>? FirstNameValidatableObject { get; private set; }
	public ValidatableObject<string>? LastNameValidatableObject { get; private set; }
	
	public DXEntryWithErrorViewModel<string> FirstName
	{
		// Null-forgiving getter: reading before the entry is assigned returns null despite the
		// non-null type.
		get => _firstName!;
		private set => _firstName = value;
	}
	
	public DXEntryWithErrorViewModel<string> LastName
	{
		// Same rule as the first-name getter: this must be assigned before anything reads it.
		get => _lastName!;
		private set => _lastName = value;
	}

	public DXRegionItemModel? SelectedCountry
	{
		set => _selectedCountry = value;
	}

	public string LastNameErrorMessage
	{
		set { }
	}

	public ICommand GoToLogInPageCommand { get; }
	public ICommand GoToAddEmailPageCommand { get; }

	private void InitValidation()
	{
	}
}
