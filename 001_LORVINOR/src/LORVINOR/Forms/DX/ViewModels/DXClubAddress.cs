/*
 * Holds a club's address parts copied from a ClubAddress and formats them for display. The
 * properties are write-only, so AddressString is the only way to read the data back.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ViewModels;

public class DXClubAddress
{
    string _line1, _city, _stateCode, _countryCode, _postalCode;

    /// <summary>
    /// The constructor reads each field of clubAddress, so a null argument throws.
    /// </summary>
    public DXClubAddress(ClubAddress clubAddress)
    {
        Line1 = clubAddress.Line1;
        City = clubAddress.City;
        StateCode = clubAddress.StateCode;
        CountryCode = clubAddress.CountryCode;
        PostalCode = clubAddress.PostalCode;
    }

    /// <summary>
    /// For example, "1 Main St", "Springfield" and "IL" give "1 Main St, Springfield , IL". Postal
    /// and country codes are not included. Null parts interpolate as empty, so the result always
    /// keeps its separators and is never empty.
    /// </summary>
    public string AddressString =>$"{_line1}, {_city} , {_stateCode}";

    public string City 
    {
        set => _city = value;
    }  

    public string CountryCode 
    {
        set => _countryCode = value;
    } 
    
    public string Line1 
    {
        set => _line1 = value;
    } 

    public string PostalCode 
    {
        set => _postalCode = value;
    }

    public string StateCode 
    {
        set => _stateCode = value;
    }
}
