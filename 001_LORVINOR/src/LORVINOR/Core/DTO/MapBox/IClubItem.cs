namespace LORVINOR.Core.DTO.MapBox
{
    /// <summary>
    /// A club as the map marks it.
    /// </summary>
    public interface IClubItem
    {
        string Id { get; }

        string Name { get; }

        double Latitude { get; }

        double Longitude { get; }
    }
}
