/*
 * An immutable search suggestion: the query text, address and coordinates are fixed at
 * construction and exposed read-only.
 */
using CommunityToolkit.Maui.Core;

namespace LORVINOR.Forms.DX.ChooseClub.ViewModels.V2;

public class DXSearchSuggestionViewModel
{
    private readonly string _searchQuery;
    private readonly string _address;
    private readonly double _latitude;
    private readonly double _longitude;

    /// <summary>
    /// Latitude and longitude are stored as given, with no range check.
    /// </summary>
    public DXSearchSuggestionViewModel(string searchQuery, string address, double latitude, double longitude)
    {
        _searchQuery = searchQuery;
        _address = address;
        _latitude = latitude;
        _longitude = longitude;
    }

    #region Properties
    public string SearchQuery => _searchQuery;

    public string Address => _address;

    public double Latitude => _latitude;
    
    public double Longitude => _longitude;

    #endregion
}
