using System.ComponentModel;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

/// <summary>
/// The club search as its search bar sees it: the text, the places it suggests, and the one chosen.
/// </summary>
public interface ISearchViewModel : INotifyPropertyChanged
{
    string SearchText { get; set; }

    IList<IGeoPlace> SearchSuggestions { get; set; }

    IGeoPlace SelectedSuggestion { get; set; }

    /// <summary>
    /// Offers the places searched before, the given number of them.
    /// </summary>
    void EnableSearchHistory(int count);
}
