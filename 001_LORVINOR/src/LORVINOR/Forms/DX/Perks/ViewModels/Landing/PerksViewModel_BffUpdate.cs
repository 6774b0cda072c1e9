/*
 * Provides the perk landing screen's state and the small category and featured-perk models it
 * binds to. CategoryViewModelBase carries an immutable id, name and icon, and CategoryViewModel
 * adds a selection flag. PerksViewModel keeps the full perk list. When a category is chosen it
 * rebuilds SelectedCategoryPerks as fresh tile models and updates the selection flags across
 * Categories. Selecting a featured perk or a category, and tapping tiles, sends analytics events
 * through EventService, and each call is skipped when that service is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using LORVINOR.Client.Common.Analytics.Events.Perks;
using LORVINOR.Client.Common.Analytics.Interfaces;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Common;
using LORVINOR.Forms.DX.Common.Analytics;
using LORVINOR.Forms.DX.Common.Analytics.EventProperties;
using LORVINOR.Forms.DX.Common.Analytics.Events;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Pages;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Forms.DX.ReferFriend;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Core;
using Microsoft.Maui.Controls;
using LORVINOR.Client.Common.Analytics.Core;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Landing;

public abstract partial class CategoryViewModelBase : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
{
    protected CategoryViewModelBase(string id, string name, string icon)
    {
        Id = id;
        Name = name;
        Icon = icon;
    }

    public string Id { get; }
    public string Name { get; }
    public string Icon { get; }
}

/// <summary>
/// A selectable category chip. SelectCategory sets IsSelected on every instance in Categories, so
/// only the instance equal to the chosen one stays true.
/// </summary>
public class CategoryViewModel : CategoryViewModelBase
{
    private bool _isSelected;

    public CategoryViewModel(string id, string name, string icon)
        : base(id, name, icon)
    {
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (_isSelected == value)
                return;

            _isSelected = value;
            OnPropertyChanged(nameof(IsSelected));
        }
    }
}

public partial class FeaturedPerkViewModel : FeaturedPerkTileViewModel
{
    private bool _isCurrent;

    public bool IsCurrent
    {
        get => _isCurrent;
        set
        {
            if (_isCurrent == value)
                return;

            _isCurrent = value;
            OnPropertyChanged(nameof(IsCurrent));
        }
    }
}

public partial class PerksViewModel : ViewModelBase
{
    private const string ExploreAllCategoryId = "explore_all_perks";

    private readonly IPerksService _perksService;
    private readonly IDialogService _dialogService;

    private readonly IPerkMemberBehaviour _perkBehaviour;
    private readonly IReferAFriendCheckerService _referAFriendCheckerService;
    private readonly bool _isPrepayUser;

    private List<OrderedPerk> _featuredPerks;
    /// <summary>
    /// This is the source list for SelectCategory and must be assigned before it runs, because LINQ
    /// Select on a null list throws.
    /// </summary>
    private List<OrderedPerk> _allPerks;
    private List<BffPerkCategory> _categories;
    private ContentViewState _viewState;

    public ContentViewState ViewState
    {
        set
        {
            if (_viewState == value)
                return;

            _viewState = value;
            OnPropertyChanged(nameof(ViewState));
        }
    }

    public string RafTileText { get; }
    public string RafButtonText { get; }
    public bool CanReferAFriend { get; }

    private FeaturedPerkViewModel _selectedFeaturedPerk;
    public FeaturedPerkViewModel SelectedFeaturedPerk
    {
        get => _selectedFeaturedPerk;
        set
        {
            if (_selectedFeaturedPerk == value)
                return;

            _selectedFeaturedPerk = value;
            OnPropertyChanged(nameof(SelectedFeaturedPerk));
            // Tracking runs after the notification and only on a real change, so choosing the same
            // tile again sends no event; a null selection is dropped inside
            // TrackSelectedFeaturedPerk.
            TrackSelectedFeaturedPerk(value);
        }
    }

    public SmartObservableCollection<FeaturedPerkViewModel> FeaturedPerks { get; } = new();

    private CategoryViewModel _selectedCategory;
    public CategoryViewModel SelectedCategory
    {
        get => _selectedCategory;
        set
        {
            if (_selectedCategory == value)
                return;

            _selectedCategory = value;
            OnPropertyChanged(nameof(SelectedCategory));
        }
    }

    public SmartObservableCollection<CategoryViewModelBase> Categories { get; } = new();

    private List<PerkTileViewModel> _selectedCategoryPerks;
    /// <summary>
    /// Each selection assigns a new list instead of mutating the old one, so this property-change
    /// notification is what tells the view to refresh.
    /// </summary>
    public List<PerkTileViewModel> SelectedCategoryPerks
    {
        get => _selectedCategoryPerks;
        private set
        {
            if (_selectedCategoryPerks == value)
                return;

            _selectedCategoryPerks = value;
            OnPropertyChanged(nameof(SelectedCategoryPerks));
        }
    }

    public ICommand ToSearchCommand { get; }
    public ICommand ShowAllFeaturedPerksCommand { get; }
    public ICommand OpenFeaturedPerkCommand { get; }
    public ICommand ReferAFriendCommand { get; }
    public ICommand OpenAllPerksCommand { get; }
    public ICommand SelectCategoryCommand { get; }
    public ICommand SelectExploreAllCategoryCommand { get; }

    /// <summary>
    /// A CategoryViewModel is filtered in place on this screen. An ExploreAllCategoryViewModel logs
    /// an event and navigates to PerkCategoryPage instead. Any other model, including null, is
    /// ignored.
    /// </summary>
    private async void SelectCategoryHandler(CategoryViewModelBase model)
    {
        var category = model as CategoryViewModel;
        if (category != null)
        {
            SelectCategory(category);
            return;
        }

        var exploreAllCategory = model as ExploreAllCategoryViewModel;
        if (exploreAllCategory == null)
            return;

        // The analytics label is the explore-all name and id joined as "name:id".
        EventService?.LogPerks_Category(
            new ExtendedCommandAnalyticsPropertySource($"{PerkCategoryNames.ExploreAllPerks}:{PerkCategoryId.ExploreAllPerks}"));

        await PushPageAsync<PerkCategoryPage>();
    }

    public ICommand OpenFilterCommand { get; }
    public ICommand OpenCategoryPerkCommand { get; }

    /// <summary>
    /// Makes the given category current, marks it in the chip list, and replaces
    /// SelectedCategoryPerks with tiles for the matching perks.
    /// </summary>
    private void SelectCategory(CategoryViewModelBase category)
    {
        // The as cast yields null for a non-CategoryViewModel argument such as explore-all, so
        // SelectedCategory is then cleared.
        SelectedCategory = category as CategoryViewModel;

        // Reference equality decides the flag, so passing explore-all leaves every
        // CategoryViewModel deselected.
        foreach(var c in Categories)
        {
            if (c is CategoryViewModel cvm)
                cvm.IsSelected = c == category;
        }

        // Explore-all builds one tile per perk in _allPerks, keeping the original order.
        if (category is ExploreAllCategoryViewModel)
        {
            SelectedCategoryPerks = _allPerks
                .Select((x, i) =>
                {
                    // The index i is the tile's position in the list being built, and it also
                    // becomes CollectionPosition.
                    var viewModel = new PerkTileViewModel(x, i, i);
                    viewModel.CollectionPosition = i;
                    return viewModel;
                })
                .ToList();
        }
        else
        {
            // Select runs after Where, so indices restart within the filtered list; for example,
            // if perks [A, B, C] match only B and C, B gets 0 and C gets 1.
            SelectedCategoryPerks = _allPerks
                .Where(x => x.Perk.Categories.ContainsBffCategory(category.Id))
                .Select((x, i) =>
                {
                    var viewModel = new PerkTileViewModel(x, i, i);
                    viewModel.CollectionPosition = i;
                    return viewModel;
                })
                .ToList();
        }

        // The category model itself serves as the analytics property source, because the base
        // class implements IExtendedCommandAnalyticsPropertySource.
        EventService?.LogPerks_Category(category);
    }

    /// <summary>
    /// Reports a carousel tile coming into view using its zero-based PerkPosition, with
    /// single-element lists holding that index, id and title.
    /// </summary>
    private void TrackSelectedFeaturedPerk(FeaturedPerkViewModel perk)
    {
        if (perk == null)
            return;

        EventService?.Send(new PerksCarouselTile_Destination_Segment_OpenEvent(
            new ExtendedCommandAnalyticsPropertySource(
                new BannerProperties
                {
                    BannerIndicesList = [perk.PerkPosition],
                    BannerIds = [perk.Id],
                    BannerNames = [perk.Title],
                    BannerPosition = perk.PerkPosition
                }),
            new EventPropertySource<IEventProperty>(UserContext, UserProperty)));
    }

    /// <summary>
    /// Reports a tap on a perk tile, carrying its id, title and zero-based PerkPosition.
    /// </summary>
    private void TrackGAPerkPromoTileCta(PerkTileViewModel perk)
    {
        if (perk == null)
            return;

        EventService?.Send(new BannerCta_Click(
            new ExtendedCommandAnalyticsPropertySource(
                new GAPerkPromoTileCtaProperties
                {
                    ComponentId = "game_perk_promo",
                    ComponentRenderingId = MemberUtilities.AriaDeviceContext.AnalyticsComponentRenderingId,
                    ModuleName = "Perks",
                    SegmentName = "perk_browsing",
                    ComponentType = AnalyticsComponentType.Content,
                    Destination = "gwallet.perkPage",
                    PerkId = perk.Id,
                    PerkName = perk.Title,
                    Position = perk.PerkPosition
                }),
            new EventPropertySource<IEventProperty>(UserContext, UserProperty)));
    }

    /// <summary>
    /// Reports a carousel call-to-action click. Unlike the open event above, SegmentPosition is
    /// one-based, so PerkPosition 0 is sent as 1. The destination embeds PerkId.
    /// </summary>
    private void TrackPerksCarouselTileCta(FeaturedPerkViewModel perk)
    {
        if (perk == null)
            return;

        EventService?.Send(new BannerCta_Click(
            new ExtendedCommandAnalyticsPropertySource(
                new CarouselTileCtaClickProperties
                {
                    ComponentRenderingId = MemberUtilities.AriaDeviceContext.AnalyticsComponentRenderingId,
                    ModuleName = "PerksCarousel",
                    ComponentId = "Perks_Carousel",
                    SegmentName = "carousel",
                    SegmentPosition = perk.PerkPosition + 1,
                    CtaLabel = "Learn More",
                    ComponentType = AnalyticsComponentType.Content,
                    Destination = $"gwallet.perkdetailpage/{perk.PerkId}"
                }),
            new EventPropertySource<IEventProperty>(UserContext, UserProperty)));
    }
}
