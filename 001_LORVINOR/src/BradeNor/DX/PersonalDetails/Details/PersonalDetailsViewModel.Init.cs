/*
 * The constructor stores its services and builds the five entry fields, four of which are
 * required. It hooks its own property changes and starts loading the member's details without
 * waiting for them. Loaded details are written into the entries on the main thread, after which
 * the form switches to Read and all errors are cleared. Each text change runs CheckFields, which
 * does nothing in Read state. AttachContactView takes six named elements from the contact view.
 */
using System.Windows.Input;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using PF.Models.DTO.PFX.MobileService;

namespace BradeNor.DX.PersonalDetails.Details;

/// <summary>
/// The member's personal details: read from the backend when the page first shows, edited after
/// Edit, checked as they are typed (each required field filled, names at least two letters), and
/// saved with Update.
/// </summary>
public partial class PersonalDetailsViewModel
{
    private readonly IPaySimpleService _paySimpleService;
    private readonly INavigationService _navigationProvider;

    // The contact form's fields that the screen overlay hides; the page hands them over.
    private VisualElement BorderXL, BorderXLRead, ErrorLabelXL, ErrorLabelXLRead, EntryNameXL, EntryNameXLRead;

    /// <summary>
    /// The permission and keyboard services and the save callback are optional and may be null.
    /// </summary>
    public PersonalDetailsViewModel(IUserManager userManager, IDialogService dialogService, IPFX pfxServices,
        INativeUIService nativeUiService, IPaySimpleService paySimpleService, INavigationService navigationProvider,
        IPermissionService permissionService = null, IKeyboardHelperService keyboardHelperService = null, Action saveCompleted = null)
    {
        _permissionService = permissionService;
        _userManager = userManager;
        _dialogService = dialogService;
        _pfxServices = pfxServices;
        _nativeUiService = nativeUiService;
        _keyboardHelperService = keyboardHelperService;
        _paySimpleService = paySimpleService;
        _navigationProvider = navigationProvider;
        _saveCompleted = saveCompleted;

        // AutomationId names each entry for UI automation.
        FirstNameViewModel = Field<string>(Strings.FirstNameText, "FirstName");
        LastNameViewModel = Field<string>(Strings.LastNameText, "LastName");
        // Birth date is typed object and is not in the required list, so it never blocks validity.
        BirthDateViewModel = Field<object>(Strings.DateOfBirth_UIFormatShort, "BirthDate");
        EmailViewModel = Field<string>(Strings.EmailAddress, "Email");
        // This placeholder is a literal, unlike the others, which come from resources.
        PhoneNumber = Field<string>("Phone number", "PhoneNumber");
        // Only these four are checked for emptiness and included in DataState.
        _requiredFields = [FirstNameViewModel, LastNameViewModel, EmailViewModel, PhoneNumber];

        // A FormState change reapplies the mode, and a ProfilePicture change reloads the photo. A
        // DataState change re-announces ActionCommandEnabled so bindings re-read it.
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(FormState))
                ModePropertyChanged();
            else if (e.PropertyName == nameof(ProfilePicture))
                InitPhoto();
            else if (e.PropertyName == nameof(DataState))
                OnPropertyChanged(nameof(ActionCommandEnabled));
        };
        // Not awaited: the constructor returns before the details arrive, and any exception from
        // LoadDetails is not observed here.
        _ = LoadDetails();
    }

    /// <summary>
    /// A new command object is returned on each read.
    /// </summary>
    public ICommand EditCommand => new Command(() => FormState = FormState.Edit);

    private DXEntryWithErrorViewModel<T> Field<T>(string placeholder, string automationId)
    {
        // The wrapper's placeholder is the one CheckFields puts into the required-field message.
        var field = new DXEntryWithErrorViewModel<T> { Placeholder = placeholder };
        field.Entry.Placeholder = placeholder;
        field.Entry.AutomationId = automationId;
        // Every keystroke reruns validation.
        field.Entry.TextChanged += (_, _) => CheckFields();
        return field;
    }

    private async Task LoadDetails()
    {
        var details = await _userManager.RefreshMemberDetails();
        // Without a response, the entries stay as they are and FormState is unchanged.
        if (details.HasValue)
            await MainThread.InvokeOnMainThreadAsync(() => ShowDetails(details.Response));
    }

    private void ShowDetails(BffMemberDetails member)
    {
        // Each write raises TextChanged and so calls CheckFields. HideErrors below runs last so
        // that it undoes any errors those calls set.
        FirstNameViewModel.Entry.Text = member.FirstName;
        LastNameViewModel.Entry.Text = member.LastName;
        // Formatted with the resource format string; a missing birth date leaves the entry empty.
        BirthDateViewModel.Entry.Text = member.MemberBirthDateTime?.ToString(Strings.DateOfBirth_UIFormatShort);
        EmailViewModel.Entry.Text = member.Email;
        PhoneNumber.Entry.Text = member.PhoneNumber;
        ReloadProfileImage();
        FormState = FormState.Read;
        HideErrors();
    }

    /// <summary>
    /// While editing, each required field left empty shows its error, and the data is valid once
    /// every one is filled and both names pass their length rule.
    /// </summary>
    private void CheckFields()
    {
        // The read-only form is never validated.
        if (FormState == FormState.Read)
            return;
        // Runs before the checks below that read FirstNameDataState and LastNameDataState.
        CheckFirstLastNameStatus();
        foreach (var field in _requiredFields)
            field.Error = string.IsNullOrWhiteSpace(EntryOf(field).Text) ? Strings.ErrorRequiredField + ": " + field.Placeholder : null;
        // The length message is used only when no required-field error is already set, so an empty
        // first name shows the required message instead.
        if (FirstNameDataState == DataValidationState.Invalid && FirstNameViewModel.Error is null)
            FirstNameViewModel.Error = Strings.FirstNameLengthRuleError;
        if (LastNameDataState == DataValidationState.Invalid && LastNameViewModel.Error is null)
            LastNameViewModel.Error = Strings.LastNameLengthRuleError;
        // Valid only when all four fields have no error. Because the name length errors are set on
        // fields in this list, they also make the form invalid.
        DataState = _requiredFields.All(f => f.Error is null) ? DataValidationState.Valid : DataValidationState.Invalid;
    }

    private void HideErrors()
    {
        foreach (var field in _requiredFields)
            field.Error = null;
        // All three states return to NoChanges, not to Valid.
        DataState = FirstNameDataState = LastNameDataState = DataValidationState.NoChanges;
    }

    private static void ResetViewModelData(params DXEntryWithErrorViewModel[] fields)
    {
        // Each cleared entry raises TextChanged, which reruns CheckFields.
        foreach (var field in fields)
            EntryOf(field).Text = null;
    }

    private static Entry EntryOf(DXEntryWithErrorViewModel field) =>
        field is DXEntryWithErrorViewModel<string> text ? text.Entry : ((DXEntryWithErrorViewModel<object>)field).Entry;

    public void AttachContactView(ContactEditView view) =>
        (BorderXL, BorderXLRead, ErrorLabelXL, ErrorLabelXLRead, EntryNameXL, EntryNameXLRead) =
        (view.FindByName<VisualElement>(nameof(BorderXL)), view.FindByName<VisualElement>(nameof(BorderXLRead)),
            view.FindByName<VisualElement>(nameof(ErrorLabelXL)), view.FindByName<VisualElement>(nameof(ErrorLabelXLRead)),
            view.FindByName<VisualElement>(nameof(EntryNameXL)), view.FindByName<VisualElement>(nameof(EntryNameXLRead)));
}
