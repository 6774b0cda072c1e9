using LORVINOR.Core;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

/// <summary>
/// The fitness profile page: the member's height, weight and level read from the backend; a card opens
/// its edit page (the level card the full fitness edit).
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
        EditLevelCommand = new AsyncCommand(() => PushAsync(new DXFitnessProfileEdit(DXFitnessProfileEdit.FitnessEdit.EditFitness)));
        GlobalEvents.OnProfileDataChanged += OnProfileDataChanged;
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
        _ = RunSafeAsyncTask(() => _pfxService.GetFitnessProfile());
    }
}
