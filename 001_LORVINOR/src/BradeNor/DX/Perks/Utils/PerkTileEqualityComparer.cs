using LORVINOR.Forms.DX.Perks.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace BradeNor.DX.Perks.Utils;

/// <summary>
/// Compares perk tile view models for collection operations such as Distinct or diffing.
/// </summary>
public partial class PerkTileEqualityComparer : IEqualityComparer<BasePerkTileViewModel>
{
}
