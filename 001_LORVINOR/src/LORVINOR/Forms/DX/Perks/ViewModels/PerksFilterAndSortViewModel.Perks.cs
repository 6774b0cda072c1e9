using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

/// <summary>
/// The perks of a mode (all perks, the featured ones or a search's) in a list of their own, newest
/// first until the member sorts or filters them.
/// </summary>
public partial class PerksFilterAndSortViewModel
{
    public PerksFilterAndSortViewModel(FilterAndSortMode mode, List<PerkTileViewModel> source, IEnumerable<BffPerkCategory> categories, string searchQuery = null)
    {
        _mode = mode;
        _source = source;
        _searchQuery = searchQuery;
        _perkMemberBehaviour = new PerkMemberBehaviour();
        _filtersOptions.Source = source.Select(x => x.Perk).ToList();
        _filtersOptions.Categories = categories;
        DefaultSortOption = PerksSortOptions.ByDateDescending;
        ApplySortOption(DefaultSortOption);
    }

    PerkPageNavigation NavigationService { get; } = new();

    IMessenger Messenger => WeakReferenceMessenger.Default;

    public ObservableCollection<PerkTileViewModel> Collection { get; } = [];
}

public static class PerksFilterAndSortViewModelMessages
{
    /// <summary>
    /// Asks the filter page that closed for the filters the member chose there.
    /// </summary>
    public class PerksGetFiltersMessage : AsyncRequestMessage<PerksFilterResult>;

    public class PerksClearAllFiltersMessage;
}

public partial class PerkTileViewModel
{
    public int Order => Perk.Order;

    public DateTime AddedAt => Perk.Perk.Item.AddedAt;

    public DateTime? ExpiresAt => Perk.Perk.Item.ExpiresAt;

    public int Popularity => Perk.Perk.Item.Popularity;

    public List<string> Categories => Perk.Categories;

    public List<string> LifeStage => Perk.Perk.Item.LifeStage;

    public List<string> Size => Perk.Perk.Item.Size;

    public bool IsPartnerPerk => Perk.Perk.Item.IsPartnerPerk;

    public bool IsCurrentDog => Perk.Perk.Item.IsCurrentDog;
}
