/*
 * An immutable search suggestion holding the query that produced it, a display address and its
 * coordinates. Each constructor argument is stored both in a private field and in a get-only
 * property.
 */
namespace BradeNor.DX.ChooseClub.ViewModels;

public partial class SearchSuggestionViewModel(string searchQuery, string address, double latitude, double longitude)
{
    private readonly string _searchQuery = searchQuery;
    private readonly string _address = address;
    private readonly double _latitude = latitude;
    private readonly double _longitude = longitude;

    public string SearchQuery { get; } = searchQuery;

    public string Address { get; } = address;

    public double Latitude { get; } = latitude;

    public double Longitude { get; } = longitude;
}
