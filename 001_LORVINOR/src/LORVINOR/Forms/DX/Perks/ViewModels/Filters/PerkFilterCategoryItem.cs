/*
 * Adapts a BffPerkCategory into a selectable filter entry. Id, name and icon are read from the
 * wrapped category on each access rather than copied, and IsSelected is the only mutable state,
 * raising a change notification only when it changes.
 */
using LORVINOR.Forms.DX.Common;
using LORVINOR.Forms.DX.Common.Analytics;
using LORVINOR.Forms.DX.Common.Analytics.EventProperties;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters;

public partial class PerkFilterCategoryItem : NotifyPropertyChanged, IPerkFilterItem, IExtendedCommandAnalyticsPropertySource
{
    private readonly BffPerkCategory _category;

    private bool _isSelected;

    public PerkFilterCategoryItem(BffPerkCategory category)
    {
        _category = category;
    }

    public string CategoryId => _category.Id;
    public string Name => _category.Name;
    public Microsoft.Maui.Controls.ImageSource Icon => _category.Icon;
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
