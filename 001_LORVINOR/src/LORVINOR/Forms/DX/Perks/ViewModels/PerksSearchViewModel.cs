/*
 * Searches perks by display name as the query is typed and drives the state of the search page.
 * Each query change cancels the previous search and starts a new one on the thread pool. A
 * finished search that was not cancelled publishes its tiles, its state and the matching models.
 * Showing results adds category names to the stored models and navigates with them. Picking a
 * suggestion logs it and opens the perk's details in place of this page.
 */
using System.Diagnostics;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerksSearchViewModel : ViewModelBase
{
    /// <summary>
    /// A search needs more characters than this, so at least two: "a" gives the Default state,
    /// while "ab" runs a search.
    /// </summary>
    private const int MinCharsToSearch = 1;
    private readonly IPerksService _perksService;
    private readonly IDialogService _dialogService;
    private readonly PerkMemberBehaviour _perkMemberBehaviour;
    private readonly IKeyboardHelperService _keyboardService;
    /// <summary>
    /// Each query change cancels and disposes this source and replaces it, so only the latest
    /// search publishes results.
    /// </summary>
    private CancellationTokenSource? _searchCancellationTokenSource;
    private List<OrderedPerk> _perksSource = [];
    private List<BffPerkCategory> _categories = [];
    private List<PerkSearchModel> _perksSearchModels = [];
    private PerksSearchStates _state;
    private string _query;
    private List<PerkTileViewModel> _searchSuggestions;

    public ICommand ShowResultsCommand => new AsyncRelayCommand(async () =>
    {
        await _keyboardService.HideKeyboardAsync();
        // Each stored model gets the display name and formatted name of its category, looked up by
        // id. An unknown id falls back to a new empty category. The models are updated in place,
        // so the stored list changes as well.
        var results = new List<PerkSearchModel>();
        foreach (var item in _perksSearchModels)
        {
            var perkCategory =
                _categories.FirstOrDefault(x => x.Id == item.Category) ?? new BffPerkCategory();
            item.CategoryDisplayName = perkCategory.DisplayName;
            item.CategoryFormattedName = perkCategory.FormattedName;
            results.Add(item);
        }

        await NavigationService.GoToAsync<PerksResultsPageViewModel>(new Dictionary<string, object>
        {
            { nameof(PerksResultsPageViewModel.Query), _query },
            { nameof(PerksResultsPageViewModel.ResultsCount), results.Count },
            { PerksResultsPageViewModel.SearchResultsModelQuery, results }
        });
        Analytics.TrackPerksResultsPageAppearedEvent(_query, results.Count);
    });

    public ICommand SearchSuggestionSelectCommand => new RelayCommand<PerkTileViewModel>(perk =>
    {
        TrackSuggestionSelected(perk);
        OnSuggestionSelected(perk);
    });

    public PerksSearchStates State { get => _state; set => SetProperty(ref _state, value); }

    public string Query
    {
        get => _query;
        set
        {
            SetProperty(ref _query, value);
            // This is called after the store, so a search starts even when the value is unchanged.
            QueryChanged(value);
        }
    }

    public List<PerkTileViewModel> SearchSuggestions { get => _searchSuggestions; set => SetProperty(ref _searchSuggestions, value); }

    public override void OnPageCleanup()
    {
        DisposeSearchCancellationToken();
        base.OnPageCleanup();
    }

    private void QueryChanged(string query)
    {
        DisposeSearchCancellationToken();
        _searchCancellationTokenSource = new CancellationTokenSource();
        var cancellationToken = _searchCancellationTokenSource.Token;
        // The token is also passed to Task.Run, so a search cancelled before it starts never runs.
        Task.Run(() => Search(query, cancellationToken), cancellationToken);
    }

    private void Search(string query, CancellationToken cancellationToken)
    {
        var perksSuggestions = new List<PerkTileViewModel>();
        var perksSearchModels = new List<PerkSearchModel>();
        var isSearchTextMatch =
            false; // this boolean is used to warn the user that he used a filter that doesn't exist
        if (query.Length > MinCharsToSearch)
        {
            void SearchOperation()
            {
                // The token is checked before the scan and before each match, so a cancelled
                // search stops early and publishes nothing.
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // Display names are matched as substrings, ignoring case.
                var perks = _perksSource.Where(x =>
                    x.Perk.DisplayName.Contains(query, StringComparison.OrdinalIgnoreCase));
                foreach (var perk in perks)
                {
                    isSearchTextMatch = true;
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // The highlight first tries the whole query. If the helper returns null, it
                    // retries with the query minus its last four characters when the query is
                    // longer than four, so "groomers" becomes "groo". If both fail, the highlight
                    // is empty.
                    var searchMatchingSubstring = query.Length > 4
                        ? query.Substring(0, query.Length - 4)
                        : query;
                    var searchResults = PerkHelper.SearchMatchingSubstring(perk.Perk.DisplayName, query);
                    if (searchResults == null)
                    {
                        searchResults = PerkHelper.SearchMatchingSubstring(perk.Perk.DisplayName,
                            searchMatchingSubstring);
                    }

                    perksSearchModels.Add(new PerkSearchModel(perk.Perk.DisplayName, perk)
                    {
                        PerkId = perk.Perk.Id,
                        PerkName = perk.Perk.DisplayName!,
                        Category = perk.Perk.Category,
                        Highlight = searchResults ?? string.Empty
                    });
                }
            }

            SearchOperation();

            if (!cancellationToken.IsCancellationRequested)
            {
                _perksSearchModels = perksSearchModels;
                // Each tile wraps a new perk built from the match. Its list index becomes the
                // collection position, and zero becomes the perk position.
                perksSuggestions.AddRange(
                    perksSearchModels.Select((x, i) => new PerkTileViewModel(new OrderedPerk { Perk = new Perk(x.Item) }, i, 0) { SearchHighlightText = x.Highlight}));
            }
        }

        if (query.Length > MinCharsToSearch && !cancellationToken.IsCancellationRequested)
        {
            SearchSuggestions = perksSuggestions;
        }

        // Models exist only when the loop also set isSearchTextMatch, so a non-empty result gives
        // Suggestions and an empty one gives NoResults. A query that is too short gives Default.
        if (query.Length > MinCharsToSearch && perksSearchModels.Count == 0 && !cancellationToken.IsCancellationRequested)
        {
            State = PerksSearchStates.NoResults;
        }

        if (query.Length > MinCharsToSearch && perksSearchModels.Count > 0 && !cancellationToken.IsCancellationRequested)
        {
            State = !isSearchTextMatch ? PerksSearchStates.NoResults : PerksSearchStates.Suggestions;
        }

        if (query.Length <= MinCharsToSearch && !cancellationToken.IsCancellationRequested)
        {
            State = PerksSearchStates.Default;
        }
    }

    private void OnSuggestionSelected(PerkTileViewModel perk)
    {
        // The details page gets the perk object itself, with options set to replace the current
        // page named after this view model.
        NavigationService
            .ClearPageNavigationStackAndNavigateAsync<PerkDetailsViewModel>(
                new Dictionary<string, object> { { "Perk", perk.Perk.Perk } },
                new NavigationOptions
                {
                    ReplaceCurrentPage = true,
                    RemoveCurrentPage = false,
                    CurrentPageToReplace = nameof(PerksSearchViewModel)
                });
        PFAnalytics.ViewingScreen(AnalyticsScreens.PerkDetails);
    }

    private void DisposeSearchCancellationToken()
    {
        if (_searchCancellationTokenSource == null)
        {
            return;
        }

        // Clearing the stored models keeps Show Results from using the matches of the previous
        // query.
        _searchCancellationTokenSource.Cancel();
        _searchCancellationTokenSource.Dispose();
        _searchCancellationTokenSource = null;
        _perksSearchModels = [];
    }

    private void TrackSuggestionSelected(PerkTileViewModel perk)
    {
        // The whole tile is written to the trace as JSON before the click event is sent.
        Trace.TraceInformation(
            $"Perk clicked from suggestions: {Newtonsoft.Json.JsonConvert.SerializeObject(perk)}");
        PFAnalytics.TrackEvent(AnalyticsEvents.PerkClick, new Dictionary<string, string>
        {
            { "Perk Name", perk.DisplayName },
            { "Category", perk.CategoryModel.DisplayName },
            { "Perk ID", perk.Id },
            { "Inactive", perk.Inactive.ToString() },
            { "Featured Perk", perk.IsFeatured.ToString() },
            { "External Perk", perk.IsExternal.ToString() }
        });
    }
}
