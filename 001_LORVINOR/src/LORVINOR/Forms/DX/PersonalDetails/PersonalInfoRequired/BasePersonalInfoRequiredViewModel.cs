/*
 * Abstract base view model for a personal-info form. It holds one entry view model with error
 * display for each of the first name, last name, email, phone number, birth date, gender, address
 * lines, city and postal code. It also holds the gender list, a user manager and loading and
 * phone-format state. Derived classes supply the submit work through SubmitHandler and may supply
 * their own postal-code error text. They reach the entry fields through the shared _entryFields
 * list, and DXPersonalInfoRequiredViewModel calls Validate on each entry in it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;

/// <summary>
/// This class encompasses the common logic between two separate features: the "Personal Details Form" that the LORVINOR Billpay
/// uses to collect the user's personal info, and the "Personal Info Required Form" that the LORVINOR Retail app uses to collect
/// the user's personal info when the user starts the Card Activation process.
/// </summary>
public abstract class BasePersonalInfoRequiredViewModel : ViewModelBase
{
    #region Fields

    /// <summary>
    /// Not readonly, so a derived class can replace the whole list as well as add to it; every
    /// entry in it is validated together when a derived class runs Validate across the list.
    /// </summary>
    protected List<DXEntryWithErrorViewModel<string>> _entryFields;
    protected readonly List<Gender> _genders;
    protected readonly IUserManager _userManager;
    private readonly string _progressBarText;
    private bool _isLoading;
    private string _phoneFormat;
    private DXEntryWithErrorViewModel<string> _firstNameViewModel;
    private DXEntryWithErrorViewModel<string> _lastNameViewModel;
    private DXEntryWithErrorViewModel<string> _emailViewModel;
    private DXEntryWithErrorViewModel<string> _phoneNumberViewModel;
    private DXDatePickerEntryWithErrorViewModel _birthDateViewModel;
    private DXPickerEntryWithErrorViewModel<string> _genderViewModel;
    private DXEntryWithErrorViewModel<string> _addressLine1ViewModel;
    private DXEntryWithErrorViewModel<string> _addressLine2ViewModel;
    private DXEntryWithErrorViewModel<string> _cityViewModel;
    private DXEntryWithErrorViewModel<string> _postalCodeViewModel;

    #endregion

    #region Properties

    public ICommand SubmitCommand { get; }
    /// <summary>
    /// Write-only, as are PhoneFormat, PhoneNumberViewModel and BirthDateViewModel. Their values
    /// are stored only in the backing fields, and SetProperty is what records each change.
    /// </summary>
    public bool IsLoading { set => SetProperty(ref _isLoading, value); }
    public string PhoneFormat { set => SetProperty(ref _phoneFormat, value); }
    /// <summary>
    /// The setter is private, so only this class can replace the entry view model; outside code
    /// binds to it or changes its contents.
    /// </summary>
    public DXEntryWithErrorViewModel<string> FirstNameViewModel { get => _firstNameViewModel; private set => SetProperty(ref _firstNameViewModel, value); }
    public DXEntryWithErrorViewModel<string> LastNameViewModel { get => _lastNameViewModel; private set => SetProperty(ref _lastNameViewModel, value); }
    public DXEntryWithErrorViewModel<string> EmailViewModel { get => _emailViewModel; private set => SetProperty(ref _emailViewModel, value); }
    public DXEntryWithErrorViewModel<string> PhoneNumberViewModel { set => SetProperty(ref _phoneNumberViewModel, value); }
    public DXDatePickerEntryWithErrorViewModel BirthDateViewModel { set => SetProperty(ref _birthDateViewModel, value); }
    public DXPickerEntryWithErrorViewModel<string> GenderViewModel { get => _genderViewModel; private set => SetProperty(ref _genderViewModel, value); }
    public DXEntryWithErrorViewModel<string> AddressLine1ViewModel { get => _addressLine1ViewModel; private set => SetProperty(ref _addressLine1ViewModel, value); }
    public DXEntryWithErrorViewModel<string> AddressLine2ViewModel { get => _addressLine2ViewModel; private set => SetProperty(ref _addressLine2ViewModel, value); }
    public DXEntryWithErrorViewModel<string> CityViewModel { get => _cityViewModel; private set => SetProperty(ref _cityViewModel, value); }
    public DXEntryWithErrorViewModel<string> PostalCodeViewModel { get => _postalCodeViewModel; private set => SetProperty(ref _postalCodeViewModel, value); }

    #endregion

    #region Methods

    /// <summary>
    /// The attribute lists eight field view models that nullable analysis treats as non-null once
    /// Init returns. _phoneNumberViewModel and _birthDateViewModel are not in that list. The
    /// attribute only informs the compiler and assigns nothing itself.
    /// </summary>
    [MemberNotNull(nameof(_firstNameViewModel), nameof(_lastNameViewModel), nameof(_emailViewModel), nameof(_genderViewModel), nameof(_addressLine1ViewModel), nameof(_addressLine2ViewModel), nameof(_cityViewModel), nameof(_postalCodeViewModel))]
    private void Init()
    {
    }

    /// <summary>
    /// Each derived form supplies its own submit logic here as an awaitable Task.
    /// </summary>
    protected abstract Task SubmitHandler();

    /// <summary>
    /// The default is an empty string, so a form that does not override this shows no
    /// postal-code-specific message; DXPersonalInfoRequiredViewModel overrides it with a resource
    /// string.
    /// </summary>
    protected virtual string PostalCodeErrorMessage => string.Empty;

    #endregion
}
