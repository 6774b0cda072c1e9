using LORVINOR.Core.ViewData;

namespace LORVINOR.Forms.DX.Membership;

public partial class ZNPersonalInfoRequiredViewModel
{
    /// <summary>
    /// The page that holds the form, and the content it goes back to when the form is done.
    /// </summary>
    private readonly IPersonalInfoRequiredHost _hostPage;

    /// <summary>
    /// The club software names the postal code the zip code.
    /// </summary>
    public DXEntryWithErrorViewModel<string> ZipCodeViewModel => PostalCodeViewModel;

    public DXPickerEntryWithErrorViewModel<MembershipCountrViewModelData> CountryViewModel { get; private set; }

    /// <summary>
    /// The fields' errors go.
    /// </summary>
    private void ClearValidation() => _entryFields?.ForEach(field => field.Error = null);

    /// <summary>
    /// Every field is checked; a form whose fields all pass closes the keyboard and goes back to
    /// the host's first content, where the join goes on.
    /// </summary>
    protected override Task SubmitHandler()
    {
        var valid = _entryFields?.Select(field => field.ValidateForm()).ToList().TrueForAll(ok => ok) ?? true;
        if (valid)
        {
            ClearValidation();
            _keyboardHelper.ForceCloseKeyboard();
            _hostPage.CurrentPage = _hostPage.Content1;
        }

        return Task.CompletedTask;
    }
}

/// <summary>
/// A page that shows one of its contents at a time: the offer first, then the personal info form.
/// </summary>
public interface IPersonalInfoRequiredHost
{
    View CurrentPage { get; set; }

    View Content1 { get; }
}
