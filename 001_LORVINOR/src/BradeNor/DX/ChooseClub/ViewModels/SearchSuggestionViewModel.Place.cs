using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class SearchSuggestionViewModel : IGeoPlace
{
    public string Text => Address;

    public string Match => SearchQuery;

    /// <summary>
    /// Whether the place is one the member searched before.
    /// </summary>
    public bool IsHistory { get; init; }
}
