/*
 * Pairs a PerkFilterType with a display name to form one selectable filter entry. Both values are
 * fixed at construction, and only IsSelected changes, raising a notification when its value
 * differs.
 */
using LORVINOR.Forms.DX.Common;
using LORVINOR.Forms.DX.Common.Analytics;
using LORVINOR.Forms.DX.Common.Analytics.EventProperties;
using LORVINOR.Forms.DX.Perks.Models;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters;

public partial class PerkFilterTypeItem : NotifyPropertyChanged, IPerkFilterItem, IExtendedCommandAnalyticsPropertySource
{
    private bool _isSelected;

    public PerkFilterTypeItem(PerkFilterType type, string name)
    {
        FilterType = type;
        Name = name;
    }

    public PerkFilterType FilterType { get; }
    public string Name { get; }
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
