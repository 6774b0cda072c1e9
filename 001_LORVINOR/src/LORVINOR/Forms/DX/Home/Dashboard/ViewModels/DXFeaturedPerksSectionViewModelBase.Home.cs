using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.Views.Landing;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXFeaturedPerksSectionViewModelBase
{
    /// <summary>
    /// A perk's tile opens the perk as the member's perks behaviour has it; show all, and a tile
    /// that stands for no partner's perk, open the member's perks.
    /// </summary>
    protected DXFeaturedPerksSectionViewModelBase(IPerkMemberBehaviour perkBehaviour)
    {
        FeaturedPerks = new SmartObservableCollection<BasePerkTileViewModel>();
        OpenPerkCommand = new AsyncCommand<BasePerkTileViewModel>(perkBehaviour.OpenPerkHandler);
        ShowAllCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new PerksPage()));
        SelectPerkPlaceholderCommand = ShowAllCommand;
    }

    /// <summary>
    /// The tiles on the board.
    /// </summary>
    public SmartObservableCollection<BasePerkTileViewModel> Perks => _featuredPerks;

    /// <summary>
    /// Puts the tiles on the board; none clears it.
    /// </summary>
    public void AddFeaturedBoardPerkMethod(List<BasePerkTileViewModel> perks)
    {
        if (perks is null)
            _featuredPerks.Clear();
        else
            _featuredPerks.AddRange(perks);
    }
}
