using BradeNor.DX.ChooseClub.Models;

namespace BradeNor.DX.ChooseClub.Utils;

/// <summary>
/// Where the chooser searches when the member's own place is unknown.
/// </summary>
public static class ClubsService
{
    /// <summary>
    /// The middle of the United States, where the map starts.
    /// </summary>
    public static ILocation DefaultClubLocation { get; } = new DXClubLocation(39.83, -98.58);
}
