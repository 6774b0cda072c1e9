using CoreLocation;
using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
    /// <summary>
    /// Geolocation availability from the location manager: services on, and not denied or restricted.
    /// </summary>
    public class DeviceGeolocationAvailabilityiOS : IDeviceGeolocationAvailability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceGeolocationAvailabilityiOS()
        {

        }

        public bool GeolocationAvailable => CLLocationManager.LocationServicesEnabled;

        public bool CanAutoDetectCurrentLocation =>
            CLLocationManager.Status is not (CLAuthorizationStatus.Denied or CLAuthorizationStatus.Restricted);
    }
}
