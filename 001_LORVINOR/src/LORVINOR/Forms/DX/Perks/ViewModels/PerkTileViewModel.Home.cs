using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerkTileViewModel
{
    /// <summary>
    /// A tile of a section's row of perks, at its place in the row.
    /// </summary>
    public PerkTileViewModel(ViewModelBase section, OrderedPerk perk, int index = 0) : this(perk, index, index)
    {
        Index = index;
    }

    /// <summary>
    /// The tile's place in its row, from one.
    /// </summary>
    public int Index { get; set; }
}
