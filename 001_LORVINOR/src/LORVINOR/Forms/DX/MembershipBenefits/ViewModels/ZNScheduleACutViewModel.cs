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

    public bool IsLoading
    {
        set => SetProperty(ref _isLoading, value);
    }

    public string ScheduleUrl
    {
        set => SetProperty(ref _scheduleUrl, value);
    }

    public void ContentLoaded(object sender, string s)
    {
        IsLoading = false;
    }
}
