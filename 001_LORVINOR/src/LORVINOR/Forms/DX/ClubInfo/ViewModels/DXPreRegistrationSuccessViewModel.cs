/*
 * View model for a pre-registration success screen, whose constructor flag picks the stored club
 * id: the DX id for promo offers, the regular app id otherwise.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXPreRegistrationSuccessViewModel(bool isPromoOffer) : ViewModelBase
{
    #region Private Fields

    private string _pfxClubId = isPromoOffer ? BradeNorApp.APP_DX_PFX_CLUB_ID : BradeNorApp.APP_PFX_CLUB_ID;

    #endregion

    public ICommand GoHomeCommand { get; }

    public ICommand ShowClubDetailsCommand { get; }
}
