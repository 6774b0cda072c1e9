using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;

namespace LORVINOR.iOS.Services
{
    /// <summary>
    /// Geolocation availability service with no members of its own.
    /// </summary>
    public class DeviceGeolocationAvailabilityiOS : IDeviceGeolocationAvailability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceGeolocationAvailabilityiOS()
        {

        }
    }
}
