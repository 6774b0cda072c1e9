/*
 * Backs the personal details form: five entry view models hold the fields, FormState chooses
 * between Create, Edit and Read, and the validation states decide whether the action runs. The
 * photo command and ReloadProfileImage write the picture bytes and ProfilePictureState. The action
 * handler in the Profile part reads these to decide whether to upload or remove the picture before
 * it saves the account. Overlay handlers from the Save part are attached to RealmDB events while
 * the page is visible and removed when it goes away.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using DialogResult = LORVINOR.Core.DialogResult;

#pragma warning disable CA1416 // Validate platform compatibility
namespace BradeNor.DX.PersonalDetails.Details;

public partial class PersonalDetailsViewModel : ViewModelBase
{
    private readonly Action _saveCompleted;
    private readonly IPermissionService _permissionService;
    private readonly IUserManager _userManager;
    private readonly IDialogService _dialogService;
    private readonly IPFX _pfxServices;
    private readonly INativeUIService _nativeUiService;
    private readonly IKeyboardHelperService _keyboardHelperService;

    private byte[] _profilePicture;
    private ImageSource _profileImage;
    private List<DXEntryWithErrorViewModel> _requiredFields;
    /// <summary>
    /// Must be Valid for the Edit-mode action to send an update; ActionCommandEnabled also reads
    /// it.
    /// </summary>
    private DataValidationState _dataState;
    private DataValidationState _firstNameDataState;
    private DataValidationState _lastNameDataState;
    private DXEntryWithErrorViewModel<string> _firstNameViewModel;
    private DXEntryWithErrorViewModel<string> _lastNameViewModel;
    private ProfilePictureState _profilePictureState;
    private FormState _formState;
    private DXEntryWithErrorViewModel<object> _birthDateViewModel;
    private DXEntryWithErrorViewModel<string> _emailViewModel;
    private DXEntryWithErrorViewModel<string> _phoneNumber;

    /// <summary>
    /// False when no user manager is set.
    /// </summary>
    public bool HasMember => _userManager?.HasMember ?? false;

    public DataValidationState DataState
    {
        get => _dataState;
        set => SetProperty(ref _dataState, value);
    }

    public DataValidationState FirstNameDataState
    {
        get => _firstNameDataState;
        set => SetProperty(ref _firstNameDataState, value);
    }

    public DataValidationState LastNameDataState
    {
        get => _lastNameDataState;
        set => SetProperty(ref _lastNameDataState, value);
    }

    /// <summary>
    /// Create mode is always enabled, while Edit or Read needs a Valid data state, so Edit with
    /// Invalid data gives false.
    /// </summary>
    public bool ActionCommandEnabled => FormState == FormState.Create || _dataState == DataValidationState.Valid;

    private void ModePropertyChanged()
    {
        OnPropertyChanged(nameof(ActionText));
        // Read mode clears the error display, while Edit and Create reload the user manager's
        // picture so edits start from it.
        if (FormState == FormState.Read)
        {
            HideErrors();
        }
        else if (FormState == FormState.Edit || FormState == FormState.Create)
        {
            //Reload current profile picture
            ReloadProfileImage();
        }
    }

	/// <summary>
	/// Any state other than Create or Edit, including Read, shows "Edit".
	/// </summary>
	public string ActionText =>
		FormState == FormState.Create
			? "Add"
			: FormState == FormState.Edit
				? "Update"
				: "Edit";

	/// <summary>
	/// Write-only: readers use ProfileImage or the backing field.
	/// </summary>
	public byte[] ProfilePicture
    {
        set => SetProperty(ref _profilePicture, value);
    }

    public ProfilePictureState ProfilePictureState
    {
        get => _profilePictureState;
        set => SetProperty(ref _profilePictureState, value);
    }

    public FormState FormState
    {
        get => _formState;
        set { SetProperty(ref _formState, value); }
    }

    public DXEntryWithErrorViewModel<string> FirstNameViewModel
    {
        get => _firstNameViewModel;
        set => SetProperty(ref _firstNameViewModel, value);
    }

    public DXEntryWithErrorViewModel<string> LastNameViewModel
    {
        get => _lastNameViewModel;
        set => SetProperty(ref _lastNameViewModel, value);
    }

    public DXEntryWithErrorViewModel<object> BirthDateViewModel
    {
        get => _birthDateViewModel;
        set => SetProperty(ref _birthDateViewModel, value);
    }

    public DXPickerEntryWithErrorViewModel<string> GenderViewModel { set; get; }

    public DXEntryWithErrorViewModel<string> EmailViewModel
    {
        get => _emailViewModel;
        set => SetProperty(ref _emailViewModel, value);
    }

    public DXEntryWithErrorViewModel<string> PhoneNumber
    {
        get => _phoneNumber;
        set => SetProperty(ref _phoneNumber, value);
    }

	/// <summary>
	/// Each read builds a new Command instance.
	/// </summary>
	public ICommand SelectPhotoCommand => new Command(GetPictureCommandHandler);

	public ICommand ActionCommand => new Command(ActionCommandHandler);

	public ICommand ClickDisabledCommand => new AsyncCommand(ClickDisabledHandler);

    public ImageSource ProfileImage
    {
        get => _profileImage;
    }

    private void ReloadProfileImage()
    {
        // Falls back to null when there is no user manager, and the Normal state keeps the next
        // update from uploading or removing the picture.
        ProfilePicture = _userManager?.MemberProfilePicture;

        ProfilePictureState = ProfilePictureState.Normal;
    }

    private void UnfocusFields()
    {
        // All five view models must be set, or this throws.
        FirstNameViewModel.IsFocused = false;
        LastNameViewModel.IsFocused = false;
        BirthDateViewModel.IsFocused = false;
        EmailViewModel.IsFocused = false;
        PhoneNumber.IsFocused = false;
    }

    public override void PageAppearing()
    {
        // Paired with PageDisappearing, so each appearance adds the handlers once and they do not
        // pile up.
        SubscribeForSensitiveDataOverlay();
    }

    public override void PageDisappearing()
    {
        UnsubscribeForSensitiveDataOverlay();
    }

    private void SubscribeForSensitiveDataOverlay()
    {
        // A show-overlay request runs HideOverlay, and a hide request runs ShowOverlay.
        _pfxServices.RealmDB.ShowScreenOverlayRequested += HideOverlay;
        _pfxServices.RealmDB.HideScreenOverlayRequested += ShowOverlay;
    }

    private void UnsubscribeForSensitiveDataOverlay()
    {
        _pfxServices.RealmDB.ShowScreenOverlayRequested -= HideOverlay;
        _pfxServices.RealmDB.HideScreenOverlayRequested -= ShowOverlay;
    }

    private async void GetPictureCommandHandler()
    {
        var imageData = await _nativeUiService?.GetImageFromBrowser();
        // A null result leaves the current picture and state unchanged; otherwise Selected marks
        // the picture for upload on the next update.
        if (imageData != null)
        {
            ProfilePicture = imageData;
            ProfilePictureState = ProfilePictureState.Selected;
        }
    }
}
