using LORVINOR.Forms.DX.Views.App.Components;

namespace LORVINOR.Forms.DX.ViewModels;

public partial class DXFavoriteClubItemViewModel
{
    bool _isAddressVisible;
    int? _crowdHistoryLevel;

    /// <summary>
    /// The club's name, address and tags as its address label shows them.
    /// </summary>
    public AddressLabelViewModel ClubAddressVM { get; } = new();

    public AddressLabelViewModel AddressLabelVM => ClubAddressVM;

    public bool IsAddressVisible
    {
        get => _isAddressVisible;
        set => SetProperty(ref _isAddressVisible, value);
    }

    public int? CrowdHistoryLevel
    {
        get => _crowdHistoryLevel;
        set => SetProperty(ref _crowdHistoryLevel, value);
    }
}
