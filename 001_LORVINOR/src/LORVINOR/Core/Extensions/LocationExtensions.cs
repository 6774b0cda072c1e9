using BradeNor.DX.ChooseClub;

namespace LORVINOR.Core.Extensions
{
    public static class LocationExtensions
    {
        /// <summary>
        /// The device's position as a position to search clubs around.
        /// </summary>
        public static ILocation ToILocation(this Location location) => new DeviceLocation(location.Latitude, location.Longitude);

        record DeviceLocation(double Latitude, double Longitude) : ILocation;
    }
}
