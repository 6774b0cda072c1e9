using CommunityToolkit.Mvvm.Input;
using BradeNor.DX.ChooseClub.Views;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXPreRegistrationSuccessViewModel
{
    /// <summary>
    /// The visitor is pre-registered at the club: home, or the club's details.
    /// </summary>
    public DXPreRegistrationSuccessViewModel(bool isPromoOffer, string clubName) : this(isPromoOffer)
    {
        ClubName = clubName;
        GoHomeCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PopToRootAsync());
        ShowClubDetailsCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new ClubDetailsPage(_pfxClubId)));
    }

    public string ClubName { get; }
}
