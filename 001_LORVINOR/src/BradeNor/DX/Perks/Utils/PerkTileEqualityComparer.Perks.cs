using LORVINOR.Forms.DX.Perks.ViewModels;

namespace BradeNor.DX.Perks.Utils;

/// <summary>
/// Two tiles are equal when they show the same perk.
/// </summary>
public partial class PerkTileEqualityComparer
{
    public bool Equals(BasePerkTileViewModel x, BasePerkTileViewModel y) => x?.Id == y?.Id;

    public int GetHashCode(BasePerkTileViewModel obj) => obj.Id?.GetHashCode() ?? 0;
}
