using LORVINOR.Core;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

/// <summary>
/// The fitness profile page: the member's height, weight and level read from the backend; a card opens
/// its edit page.
/// </summary>
public partial class DXFitnessProfileViewModel
{
    readonly IUserManager _userManager;

    public DXFitnessProfileViewModel()
    {
        _pfxService = ServiceLocator.GetService<IPFX>();
        _userManager = ServiceLocator.GetService<IUserManager>();
        EditHeightCommand = new AsyncCommand(() => PushAsync(new FitnessHeightEditPage()));
        EditWeightCommand = new AsyncCommand(() => PushAsync(new FitnessWeightEditPage()));
        GlobalEvents.OnProfileDataChanged += OnProfileDataChanged;
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
        _ = RunSafeAsyncTask(() => _pfxService.GetFitnessProfile());
    }
}
