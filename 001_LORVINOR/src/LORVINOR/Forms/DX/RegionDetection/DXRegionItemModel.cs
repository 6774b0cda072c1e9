using LORVINOR.Core;

namespace LORVINOR.Forms.DX.RegionDetection;

public class DXRegionItemModel : NotifyPropertyChanged
{
    public DXRegionItemModel(SupportedCountry region)
    {
        _region = region;
    }

    private bool _selected;
    private SupportedCountry _region;

    public string Name { get => _region.Name; }
    public SupportedCountry Region
    {
        get => _region;
        set => _region = value;
    }
    public bool Selected
    {
        get => _selected;
        set
        {
            // The change event is only raised on a real change, so setting the same value again
            // stays quiet.
            if (_selected != value)
            {
                _selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }
    }
}
