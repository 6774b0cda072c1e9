using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

/// <summary>
/// The search results: the query, how many perks it found and the perks.
/// </summary>
public class PerksResultsPageViewModel
{
    public const string SearchResultsModelQuery = "SearchResults";

    public string Query { get; set; }

    public int ResultsCount { get; set; }
}

public partial class PerkTileViewModel
{
    public string SearchHighlightText { get; set; }

    public BffPerkCategory CategoryModel =>
        PerksService.Categories?.FirstOrDefault(c => c.Id == Perk?.Perk.Category) ?? new BffPerkCategory();

    /// <summary>
    /// A perk redeemed at the partner's site.
    /// </summary>
    public bool IsExternal => !string.IsNullOrEmpty(Perk?.Perk.Item.ExternalRedemptionUrl);
}

/// <summary>
/// The search over the perks the perks page loaded; a suggestion opens the perk in the search's
/// place.
/// </summary>
public partial class PerksSearchViewModel
{
    public PerksSearchViewModel(List<OrderedPerk> perks, List<BffPerkCategory> categories)
    {
        _perksSource = perks;
        _categories = categories;
        _perksService = DependencyContainer.Resolve<IPerksService>();
        _dialogService = DependencyContainer.Resolve<IDialogService>();
        _keyboardService = MauiProgram.Services.GetService<IKeyboardHelperService>();
        State = PerksSearchStates.Default;
    }

    PerkPageNavigation NavigationService { get; } = new();

    /// <summary>
    /// The key of the perks a search opened from the filter and sort page searches.
    /// </summary>
    public const string SourceQuery = nameof(SourceQuery);

    public bool IsNoResults => _state == PerksSearchStates.NoResults;

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == nameof(State))
            base.OnPropertyChanged(nameof(IsNoResults));
    }
}
