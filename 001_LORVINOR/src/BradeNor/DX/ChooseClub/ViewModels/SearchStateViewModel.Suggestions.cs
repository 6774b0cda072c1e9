/*
 * Holds the search box state for place suggestions. Typing into SearchText starts a search, and
 * FetchSearchSuggestionsAsync asks the map service for matching places, then passes them to a
 * callback unless the search was cancelled. Through the interface, an assigned list of places is
 * split in two: history entries are kept aside, and only live results are shown.
 * EnableSearchHistory brings the history back while the search text is blank.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class SearchStateViewModel : ISearchViewModel
{
    string _searchText;
    /// <summary>
    /// History entries from the most recent interface assignment; this list starts empty.
    /// </summary>
    List<SearchSuggestionViewModel> _history = [];

    public SearchStateViewModel(IMapboxService mapboxService)
    {
        _mapboxService = mapboxService;
        // Both names refer to the same collection object, so changes through either one show in
        // the other.
        SearchSuggestions = _suggestions;
        // Picking a suggestion only sets SelectedSuggestion.
        SuggestionSelectedCommand = new Command<SearchSuggestionViewModel>(item => SelectedSuggestion = item);
    }

    /// <summary>
    /// Typing searches for places to suggest.
    /// </summary>
    public string SearchText
    {
        get => _searchText;
        set
        {
            // Assigning the same text again raises no notification and starts no new search.
            if (_searchText == value)
                return;
            _searchText = value;
            OnPropertyChanged();
            Search(value);
        }
    }

    IList<IGeoPlace> ISearchViewModel.SearchSuggestions
    {
        // Returns a new list each time, so changing that list does not touch the shown
        // suggestions.
        get => SearchSuggestions.Cast<IGeoPlace>().ToList();
        set
        {
            // The history is replaced on each assignment, not merged with the previous one.
            _history = value.Where(p => p.IsHistory).Select(ToSuggestion).ToList();
            SearchSuggestions.Replace(value.Where(p => !p.IsHistory).Select(ToSuggestion));
        }
    }

    IGeoPlace ISearchViewModel.SelectedSuggestion
    {
        get => SelectedSuggestion;
        // Null clears the selection; any other place is converted to a suggestion.
        set => SelectedSuggestion = value is null ? null : ToSuggestion(value);
    }

    /// <summary>
    /// Turns suggestions back on. History is shown only while the text is blank, and at most count
    /// entries; for example, count 3 with 5 stored entries shows the first 3.
    /// </summary>
    public void EnableSearchHistory(int count)
    {
        IsSearchSuggestionsDisabled = false;
        if (string.IsNullOrWhiteSpace(_searchText))
            SearchSuggestions.Replace(_history.Take(count));
    }

    /// <summary>
    /// An existing SearchSuggestionViewModel is reused as is. Any other place is wrapped in a new
    /// one that keeps its IsHistory flag.
    /// </summary>
    static SearchSuggestionViewModel ToSuggestion(IGeoPlace place) =>
        place as SearchSuggestionViewModel ?? new SearchSuggestionViewModel(place.Match, place.Text, place.Latitude, place.Longitude) { IsHistory = place.IsHistory };

    /// <summary>
    /// The places the geocoding web API finds for the text.
    /// </summary>
    async Task FetchSearchSuggestionsAsync(string query, CancellationToken ct, Action<List<SearchSuggestionViewModel>> onFetched)
    {
        // No location is passed, only the query. A null result is treated as an empty list.
        var places = await _mapboxService.GetPlacesByLocationAsync(null, null, query) ?? [];
        // Checked after the await. A search that was cancelled in the meantime throws
        // OperationCanceledException here, so onFetched is never called with its stale results.
        ct.ThrowIfCancellationRequested();
        // Each suggestion stores the query it answered as its match.
        onFetched(places.Select(p => new SearchSuggestionViewModel(query, p.Text, p.Latitude, p.Longitude)).ToList());
    }
}

/// <summary>
/// Sent when the member picks a suggested place.
/// </summary>
public record LocationSearchSendMessage(SearchSuggestionViewModel Suggestion);
