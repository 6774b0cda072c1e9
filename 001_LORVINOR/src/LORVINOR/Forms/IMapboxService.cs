namespace LORVINOR.Forms
{
    /// <summary>
    /// Places from the geocoding web API: by name or postal code, or the place at a position.
    /// </summary>
    public interface IMapboxService
    {
        /// <summary>
        /// With an address, the places it names; without, the place at the position.
        /// </summary>
        Task<IEnumerable<IGeoPlace>> GetPlacesByLocationAsync(double? lon, double? lat, string queryAddress);

        /// <summary>
        /// Addresses starting with the text, nearest to the position first.
        /// </summary>
        Task<IEnumerable<IGeoPlace>> GetPlacesByIPOrPartialAddress(double? lon, double? lat, string partialAddress, string country);
    }

    /// <summary>
    /// A place the member can search clubs around; a history place is one they searched before.
    /// </summary>
    public interface IGeoPlace
    {
        string Text { get; }

        /// <summary>
        /// The search text the place was found for.
        /// </summary>
        string Match { get; }

        double Latitude { get; }

        double Longitude { get; }

        bool IsHistory { get; }
    }
}
