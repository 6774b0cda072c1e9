using LORVINOR.Core;

namespace LORVINOR.Forms.DX.MembershipBenefits.ViewModels;

/// <summary>
/// The loading flag is cleared when the page content reports it has loaded.
/// </summary>
public class ZNScheduleACutViewModel : ViewModelBase
{
    private IUserManager _userManager;
    private bool _isLoading;
    private string _scheduleUrl;

    /// <summary>
    /// The backend's booking page for cuts at the member's home club; it loads until the page says it has.
    /// </summary>
    public ZNScheduleACutViewModel(IUserManager userManager)
    {
        _userManager = userManager;
        IsLoading = true;
        var club = _userManager.CurrentUserDetails?.Memberships?.FirstOrDefault()?.HomeClub;
        ScheduleUrl = $"{LORVINOR.Utilities.PFConfigurationManager.GetAppSetting("ApiServerBaseUri")}membership/cuts?club={Uri.EscapeDataString(club ?? string.Empty)}";
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    public string ScheduleUrl
    {
        get => _scheduleUrl;
        set => SetProperty(ref _scheduleUrl, value);
    }

    public void ContentLoaded(object sender, string s)
    {
        IsLoading = false;
    }
}
