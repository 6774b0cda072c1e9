/*
 * Turns search text into address suggestions. Fetches go through a throttler with a 1000 ms
 * interval, results are deduplicated by address before replacing the list, and a chosen suggestion
 * is broadcast as a LocationSearchSendMessage through the weak-reference messenger.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class SearchStateViewModel : ViewModelBase
{
    private static readonly int SearchThrottleInterval = 1000;

    readonly TaskThrottler _searchThrottler = new(SearchThrottleInterval);

    readonly IMapboxService _mapboxService;
    readonly IGeolocation _geolocation;

    readonly SmartObservableCollection<SearchSuggestionViewModel> _suggestions = [];

    public SmartObservableCollection<SearchSuggestionViewModel> SearchSuggestions { get; }

    SearchSuggestionViewModel? _selectedSuggestion;

    public SearchSuggestionViewModel? SelectedSuggestion
    {
        get => _selectedSuggestion;
        // Only a new non-null suggestion sends the message. Setting null or reselecting the same
        // item sends nothing.
        set
        {
            if (value == _selectedSuggestion)
                return;

            _selectedSuggestion = value;
            OnPropertyChanged();

            if (value is not null)
                SuggestionSelectedHandler(value);
        }
    }

    public ICommand SuggestionSelectedCommand { get; }

    private void SuggestionSelectedHandler(SearchSuggestionViewModel item) => WeakReferenceMessenger.Default.Send(new LocationSearchSendMessage(item));

    bool _isSearchSuggestionsDisabled;

    public bool IsSearchSuggestionsDisabled
    {
        get => _isSearchSuggestionsDisabled;
        set => _isSearchSuggestionsDisabled = value;
    }

    public void Search(string query)
    {
        // Blank input or disabled suggestions clear the list at once instead of going through the
        // throttler.
        if (string.IsNullOrWhiteSpace(query) || _isSearchSuggestionsDisabled)
        {
            ClearSearchSuggestions();
            return;
        }

        _ = _searchThrottler.ExecuteAsync(ct => FetchSearchSuggestionsAsync(query, ct,
        newSuggestions =>
        {
            // Cancellation and the disabled flag are rechecked because either can change while the
            // fetch runs, and stale results are discarded. DistinctBy keeps the first suggestion
            // for each address.
            if (ct.IsCancellationRequested || _isSearchSuggestionsDisabled)
            {
                newSuggestions.Clear();
                return;
            }

            SearchSuggestions.Replace(newSuggestions.DistinctBy(s => s.Address));
        }));
    }

    public void ClearSearchSuggestions() => SearchSuggestions.Clear();
}
