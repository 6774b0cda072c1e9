using BradeNor;
using LORVINOR.Core;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The circle around the member's home club in which the app offers them their keytag.
    /// </summary>
    public class LocationServiceHelper
    {
        /// <summary>
        /// How near (in meters) to their home club a member is offered the keytag.
        /// </summary>
        const double ClubRadiusMeters = 200;

        LORVINOR.Models.DTO.PFX.MobileService.BffExtendedClub _homeClub;

        public static LocationServiceHelper Instance { get; } = new();

        /// <summary>
        /// The radius around the home club in meters; 0 while the club's data is not loaded.
        /// </summary>
        public double HandleRadius => _homeClub is null ? 0 : ClubRadiusMeters;

        /// <summary>
        /// Loads the member's home club from the backend.
        /// </summary>
        public async Task RefreshAllClubData() => _homeClub = (await DependencyContainer.Resolve<IPFX>().GetHomeClub())?.Result;

        /// <summary>
        /// Whether the device's last known position lies within the radius of the home club; false without a position.
        /// </summary>
        public bool CanInvokeRadius()
        {
            try
            {
                var location = Geolocation.Default.GetLastKnownLocationAsync().GetAwaiter().GetResult();
                return location is not null && _homeClub is not null
                    && Location.CalculateDistance(location, _homeClub.Latitude, _homeClub.Longitude, DistanceUnits.Kilometers) * 1000 <= HandleRadius;
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "No position to check the club radius");
                return false;
            }
        }
    }
}
