using System;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;

namespace BradeNor
{
    /// <summary>
    /// Default interface members: implementers inherit the permission check and lookup without
    /// writing them.
    /// </summary>
    public partial interface IGeolocation
    {
        private const string LocationRequestTag = "LocationRequest";

        public async Task<Location> GetLastKnownLocationAsync()
        {
            // Permission is asked for before any lookup, so the location call only runs once
            // when-in-use access is granted.
            var status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            if (status != PermissionStatus.Granted)
            {
                // Any status other than Granted, including a denial, yields null rather than an
                // exception.
                return null;
            }

            // Medium accuracy despite the method name; this requests a location fix rather than
            // reading a cached one.
            return await GetLocationInternalAsync(GeolocationAccuracy.Medium);
        }

        /// <summary>
        /// The device's position as the request asks for it; the caller has made sure the app may read it.
        /// </summary>
        public Task<Location> GetLocationAsync(GeolocationRequest request) => Geolocation.Default.GetLocationAsync(request);

        protected async Task<Location> GetLocationInternalAsync(GeolocationAccuracy accuracy)
        {
            return await Geolocation.Default.GetLocationAsync(new GeolocationRequest(accuracy));
        }
    }
}
