using BradeNor.DX.ChooseClub.Utils;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ChooseAClubListView
{
    /// <summary>
    /// The member's favourite clubs, above the clubs a search finds.
    /// </summary>
    public ExtendedObservableCollection<ClubCardViewModel> FavoriteClubs
    {
        set => Favorites.ItemsSource = value;
    }

    /// <summary>
    /// A search that found no club says so.
    /// </summary>
    public SearchStatus SearchStatus
    {
        set => NothingFound.IsVisible = value == SearchStatus.NotFound;
    }
}
