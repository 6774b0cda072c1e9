using LORVINOR.Core.Extensions;
using LORVINOR.Forms.DX.PersonalDetails.Motivation;

namespace LORVINOR.Forms.DX.PersonalDetails;

/// <summary>
/// The parts of the member's fitness profile that a radio list picks.
/// </summary>
public enum FitnessProfileItemKey
{
    Motivation
}

/// <summary>
/// The member's motivation, as the fitness profile keeps it: one of the listed motivations
/// (<see cref="DXFitnessMotivationType"/>), none, or one the member typed in.
/// </summary>
public enum FitnessProfileEnumMotivation
{
    None = 0,
    GET_STRONGER = DXFitnessMotivationType.GET_STRONGER,
    BE_HEALTHIER = DXFitnessMotivationType.BE_HEALTHIER,
    STAY_ACTIVE = DXFitnessMotivationType.STAY_ACTIVE,
    PHYSICAL_SHAPE = DXFitnessMotivationType.PHYSICAL_SHAPE,
    LIFE_QUALITY = DXFitnessMotivationType.LIFE_QUALITY,
    LESS_STRESS = DXFitnessMotivationType.LESS_STRESS,
    Extra_Motivation = 7
}

/// <summary>
/// An entry of a fitness profile list: what it is part of, the value it stands for and its text.
/// </summary>
public class FitnessProfileItem
{
    public FitnessProfileItemKey Key { get; set; }

    public int Value { get; set; }

    public string EnglishName { get; set; }

    /// <summary>
    /// Whether the entry stands for the motivation.
    /// </summary>
    public static bool operator ==(FitnessProfileItem item, FitnessProfileEnumMotivation motivation) => item?.Value == (int)motivation;

    public static bool operator !=(FitnessProfileItem item, FitnessProfileEnumMotivation motivation) => !(item == motivation);
}

/// <summary>
/// The entries of the fitness profile's radio lists.
/// </summary>
public static class DXRadioListViewModelHelper
{
    /// <summary>
    /// The motivations the list offers, in their order.
    /// </summary>
    public static IReadOnlyList<FitnessProfileItem> MotivationsFitnessProfileItems { get; } = Enum.GetValues<DXFitnessMotivationType>()
        .Select(m => new FitnessProfileItem { Key = FitnessProfileItemKey.Motivation, Value = (int)m, EnglishName = m.GetDisplayText() })
        .ToList();

    public static IEnumerable<FitnessProfileItem> Motivations => MotivationsFitnessProfileItems;
}
