using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class DXBenefitsSectionViewModelBase
{
    /// <summary>
    /// The guest pass benefit opens the member's guests.
    /// </summary>
    public DXBenefitsSectionViewModelBase()
    {
        OpenGuestPassCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new DXBlackCardGuestPassListPage()));
    }
}
