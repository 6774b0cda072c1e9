/*
 * Wraps one favorite club for the list and is built from either a favorite-with-occupancy record
 * or an extended club record. The setters for name, default, home club and edit mode write through
 * to ClubAddressVM, and setting occupancy also sets CrowdHistoryLevel. The item cell later reads
 * Status, Default, IsHomeClub, Occupancy and Digital to add or remove address tags.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ViewModels;

public partial class DXFavoriteClubItemViewModel : NotifyPropertyChanged
{
    int? _occupancy;
    IFeatureAvailability _featureAvailability;

    bool _isHomeClub, _default, _isCrowdHistoryAvailable;

    DXClubAddress _address;
    string _name, _pfxClubId, _posClubId, _posSystem, _slug;
    bool? _digital;
    ClubStatus? _status;

    public DXFavoriteClubItemViewModel(FavoriteClubWithOccupancy club)
    {
        PfxClubId = club.Id;
        Name = club.Name?.Trim();
        Address = new DXClubAddress(club.Address);
        // The address string is copied into ClubAddressVM once at construction.
        ClubAddressVM.AddressString = AddressString; IsAddressVisible = !string.IsNullOrEmpty(AddressString);
        Slug = club.Slug;
        // If the record has no crowd level, _occupancy is still null at this point, so Occupancy
        // is set to null either way.
        Occupancy = club.Occupancy?.CrowdHistoryLevel is null ? _occupancy : club.Occupancy?.CrowdHistoryLevel;
    }

    public DXFavoriteClubItemViewModel(BffExtendedClub club, bool isDefault)
    {
        PfxClubId = club.Id;
        // Only this constructor sets the POS id and system; clubs built from favorites leave them
        // null.
        PosClubId = club.OperationsInformation?.Pos?.Id;
        PosSystem = club.OperationsInformation?.Pos?.System;
        Name = club.Name?.Trim();
        Default = isDefault;
        Address = new DXClubAddress(club.Address);
        ClubAddressVM.AddressString = AddressString; IsAddressVisible = !string.IsNullOrEmpty(AddressString);
        Slug = club.Slug;
        // True only when survey-based occupancy is explicitly true; missing operations info gives
        // false rather than null.
        Digital = club.OperationsInformation?.OccupancySurveyBased == true;
        // The realtime status wins, and the regular status is used only when the realtime one is
        // null.
        Status = club.OperationsInformation?.RealtimeStatus ?? club.OperationsInformation?.Status;
        Occupancy = club.OperationsInformation?.ClubOccupancy?.CrowdHistoryLevel is null ? _occupancy : club.OperationsInformation?.ClubOccupancy?.CrowdHistoryLevel;
    }

    private DXFavoriteClubItemViewModel()
    {
    }

    public string AddressString => _address.AddressString;
    DXClubAddress Address{ set => _address = value; }
    /// <summary>
    /// Edit mode has no field here; it lives only in ClubAddressVM.
    /// </summary>
    public bool IsEditMode 
    {
        get => ClubAddressVM.IsEditMode;
        set => ClubAddressVM.IsEditMode = value;
    }
    public bool Default 
    {
        set
        {
            _default = value;
            ClubAddressVM.IsDefault = value;
        }
        get => _default;
    }
    public bool IsHomeClub 
    {
        set
        {
            _isHomeClub = value;
            ClubAddressVM.IsYourClub = value;
        }
        get => _isHomeClub;
    }

    public bool IsCrowdHistoryAvailable { set => _isCrowdHistoryAvailable = value; }
    public string Name 
    {
        set
        {
            _name = value;
            ClubAddressVM.Title = value;
        }
    }


    public string PfxClubId { set => _pfxClubId = value; get => _pfxClubId; }
    public string PosClubId { set => _posClubId = value; get => _posClubId; }
    public string PosSystem { set => _posSystem = value; get => _posSystem; }
    public string Slug { set => _slug = value; get => _slug; }
    public bool? Digital { set => _digital = value; get => _digital; }
    public ClubStatus? Status 
    {
        set => _status = value;
        get => _status;
    }
    public int? Occupancy 
    {
        // A single assignment keeps the stored occupancy and the displayed crowd level equal.
        set => (_occupancy, CrowdHistoryLevel) = (value, value);
        get => _occupancy;
    }
}
