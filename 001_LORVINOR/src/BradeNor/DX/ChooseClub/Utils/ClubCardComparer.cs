/*
 * Gives the club card equality comparer a public parameterless constructor.
 */
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Utils;

public partial class ClubCardComparer : IEqualityComparer<ClubCardViewModel>
{
    public ClubCardComparer() { }
}
