using System.Collections.Generic;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters;

/// <summary>
/// Plain result carrier from the filter screen. Setters raise no notifications, so bound views will
/// not refresh when these change; the equality checks only skip reassigning the same reference.
/// </summary>
public partial class PerksFilterResult
{
    private List<OrderedPerk> _perks;
    public List<OrderedPerk> Perks
    {
        get => _perks;
        set
        {
            if (_perks == value)
                return;

            _perks = value;
        }
    }
    private IEnumerable<string> _selectedCategoriesIds;
    public IEnumerable<string> SelectedCategoriesIds
    {
        get => _selectedCategoriesIds;
        set
        {
            if (_selectedCategoriesIds == value)
                return;

            _selectedCategoriesIds = value;
        }
    }
    private IEnumerable<PerkFilterType> _selectedTypes;
    public IEnumerable<PerkFilterType> SelectedTypes
    {
        get => _selectedTypes;
        set
        {
            if (_selectedTypes == value)
                return;

            _selectedTypes = value;
        }
    }
}

/// <summary>
/// The filters as the filter and sort page reads them: the categories chosen (with none, those of
/// the perks the filter page matched); the groups no filter offers hold what the matched perks have.
/// </summary>
public partial class PerksFilterResult
{
    public int TotalFilters => (SelectedTypes?.Count() ?? 0) + (SelectedCategoriesIds?.Count() ?? 0);

    public bool IsEmptyFilterRequest => TotalFilters == 0;

    public IEnumerable<string> SelectedCategories => SelectedCategoriesIds?.Any() == true
        ? SelectedCategoriesIds
        : (Perks ?? []).SelectMany(p => p.Categories);

    public IEnumerable<string> LifeStages => (Perks ?? []).SelectMany(p => p.Perk.Item.LifeStage);

    public IEnumerable<string> SelectedSizes => (Perks ?? []).SelectMany(p => p.Perk.Item.Size);

    public bool IsCurrentDog => false;

    public bool IsPartnerPerk => true;
}
