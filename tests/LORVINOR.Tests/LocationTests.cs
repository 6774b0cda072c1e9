using LORVINOR.iOS.Services;
using Microsoft.Maui.ApplicationModel;

namespace LORVINOR.Tests;

/// <summary>
/// Location: the app's permission and availability answer from the device's location manager.
/// </summary>
public class LocationTests
{
    [Fact]
    public async Task A_member_who_denied_location_is_not_asked_again_and_the_location_cannot_be_detected()
    {
        Environment.SetEnvironmentVariable("IOS_HOST_LOCATION_AUTH", "denied");

        var requested = await new CoarseLocationPermission().RequestAsync();

        Assert.Equal(PermissionStatus.Denied, requested);
        Assert.True(new DeviceGeolocationAvailabilityiOS().GeolocationAvailable);
        Assert.False(new DeviceGeolocationAvailabilityiOS().CanAutoDetectCurrentLocation);
    }
}
