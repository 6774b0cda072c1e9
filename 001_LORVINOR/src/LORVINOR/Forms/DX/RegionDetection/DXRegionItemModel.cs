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

    /// <summary>
    /// Whether the region lets its members share their lab data; none where it has no say.
    /// </summary>
    public ConsentStatus? PreviousScreeningDateShareStatus { get; set; }

    public string SupportedCountry => _region.CountryCode;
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
