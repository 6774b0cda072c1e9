using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Utils;

public partial class ClubCardComparer
{
    /// <summary>
    /// Two cards are the same when they show the same club.
    /// </summary>
    public bool Equals(ClubCardViewModel x, ClubCardViewModel y) => x?.ClubNumber == y?.ClubNumber;

    public int GetHashCode(ClubCardViewModel obj) => obj.ClubNumber?.GetHashCode() ?? 0;
}
