using System.Collections.Generic;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters;

/// <summary>
/// Plain result carrier from the filter screen. Setters raise no notifications, so bound views will
/// not refresh when these change; the equality checks only skip reassigning the same reference.
/// </summary>
public class PerksFilterResult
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
