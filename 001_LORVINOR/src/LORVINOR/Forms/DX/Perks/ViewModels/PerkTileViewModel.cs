/*
 * View model for a perk tile in a list. It records the collection position and the perk position
 * that the filter and sort orderings read.
 */
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerkTileViewModel : BasePerkTileViewModel
{
    private string _businessImage;

    public PerkTileViewModel(OrderedPerk perk, int collectionPosition, int perkPosition) : base(perk, perkPosition)
    {
        CollectionPosition = collectionPosition;
        PerkPosition = perkPosition;
    }

    public string BusinessImage { set => SetProperty(ref _businessImage, value); }
}
