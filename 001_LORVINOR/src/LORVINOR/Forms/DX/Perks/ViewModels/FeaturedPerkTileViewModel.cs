/*
 * View model for a featured perk tile. It passes the perk and its position to the base tile,
 * records the position again and marks itself as featured.
 */
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public class FeaturedPerkTileViewModel : BasePerkTileViewModel
{
    private string _headline;
    private string _logo;

    public FeaturedPerkTileViewModel(OrderedPerk perk, int perkPosition) : base(perk, perkPosition)
    {
        PerkPosition = perkPosition;
        IsFeatured = true;
    }

    public string Logo { set => SetProperty(ref _logo, value); }

    public string Headline { set => SetProperty(ref _headline, value); }
}
