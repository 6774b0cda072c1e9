using BradeNor;
using LORVINOR.Forms.DX.ReferFriend.ViewModels;
using LORVINOR.Forms.DX.ReferFriend.Views;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class DXBenefitsSectionViewModelBase
{
    /// <summary>
    /// The guest pass benefit opens the member's guests; referring a friend opens its page; my perks
    /// open the perks page.
    /// </summary>
    public DXBenefitsSectionViewModelBase()
    {
        OpenGuestPassCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new DXBlackCardGuestPassListPage()));
        ReferFriendCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new DXReferFriendPage
        {
            BindingContext = ActivatorUtilities.CreateInstance<DXReferFriendViewModel>(MauiProgram.Services, "benefits")
        }));
        OpenPerksCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new Perks.Views.Landing.PerksPage()));
    }
}
