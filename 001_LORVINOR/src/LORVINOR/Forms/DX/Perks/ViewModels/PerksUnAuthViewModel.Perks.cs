using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

/// <summary>
/// The perks a visitor sees, from the backend: none of them redeemable until they join.
/// </summary>
public partial class PerksUnAuthViewModel
{
    public PerksUnAuthViewModel()
    {
        _onboardRouter = DependencyContainer.Resolve<IOnboardRouter>();
    }

    public List<PerkTileViewModel> Perks { get; private set => SetProperty(ref field, value); }

    protected override async Task Initialize() =>
        Perks = (await DependencyContainer.Resolve<IPerksService>().GetPerks()).Select((x, i) => new PerkTileViewModel(x, i, i)).ToList();
}
