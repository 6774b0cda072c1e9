/*
 * Backs a popup that lets the user pick one of four perk sort orders and hands the choice back
 * through a TaskCompletionSource. Tapping an option makes it the only selected item. Applying
 * resolves the first selected option, or ByDateDescending when none is selected. Closing always
 * resolves ByDateDescending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using LORVINOR.Forms.DX.Common;
using LORVINOR.Forms.DX.Common.Analytics;
using LORVINOR.Forms.DX.Common.Analytics.EventProperties;
using LORVINOR.Forms.DX.Perks.Models;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class SortOptionItemModel(PerksSortOptions sortOption) : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
{
    private bool _selected;
    private PerksSortOptions _sortOption = sortOption;

    /// <summary>
    /// Name is computed once from the constructor argument, so reassigning SortOption afterwards
    /// leaves the displayed Name unchanged.
    /// </summary>
    public string Name { get; } = sortOption.ToDescription();
    public PerksSortOptions SortOption
    {
        get => _sortOption;
        set
        {
            if (_sortOption == value)
                return;

            _sortOption = value;
            OnPropertyChanged(nameof(SortOption));
        }
    }
    public bool Selected
    {
        get => _selected;
        set
        {
            if (_selected == value)
                return;

            _selected = value;
            OnPropertyChanged(nameof(Selected));
        }
    }
}

public partial class SortOptionsPopupViewModel : ViewModelBase
{
    private readonly INativeUIService _nativeService;
    /// <summary>
    /// This is completed once with the chosen option, and TrySetResult ignores any later results.
    /// </summary>
    private readonly TaskCompletionSource<PerksSortOptions> _tcsResult;

    /// <summary>
    /// The four options are listed in display order, and none is selected initially.
    /// </summary>
    public List<SortOptionItemModel> Options { get; } =
    [
        new SortOptionItemModel(PerksSortOptions.ByDateDescending),
        new SortOptionItemModel(PerksSortOptions.ByDateAscending),
        new SortOptionItemModel(PerksSortOptions.ByPopularityDescending),
        new SortOptionItemModel(PerksSortOptions.ByPopularityAscending)
    ];

    public ICommand ApplyCommand { get; }

    public ICommand CloseCommand { get; }

    public ICommand SelectCommand { get; }

    /// <summary>
    /// All options are cleared before the tapped one is set, which keeps the selection single; a
    /// null item changes nothing.
    /// </summary>
    private void SelectHandler(SortOptionItemModel item)
    {
        if (item == null) return;

        Options
            .ForEach(x => x.Selected = false);

        item.Selected = true;
    }

    private void SaveHandler()
    {
        try
        {
            var selected = Options
                .FirstOrDefault(x => x.Selected);

            // If nothing was selected, this falls back to ByDateDescending, the same value
            // CloseHandler returns.
            var sortOption = selected?.SortOption ?? PerksSortOptions.ByDateDescending;

            SetResult(sortOption);

            ClosePopup();
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so a failure here neither closes the popup
            // nor reaches the caller.
            MauiProgram.Services.GetService<ILogger>()?.LogError(ex, "An error occured during processing sort options");
        }
    }

    private void CloseHandler()
    {
        SetResult(PerksSortOptions.ByDateDescending);

        ClosePopup();
    }

    private void SetResult(PerksSortOptions sortOption)
    {
        // TrySetResult makes repeated apply or close calls harmless, because only the first result
        // is kept.
        _tcsResult?.TrySetResult(sortOption);
    }
}
