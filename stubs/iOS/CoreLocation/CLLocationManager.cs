// Stand-in for CoreLocation's location manager. The device's position and the user's answer come from
// settings: IOS_HOST_LOCATION="lat,lon" and IOS_HOST_LOCATION_AUTH=denied|restricted|authorized|always
// (unset: not asked yet; asking then grants when-in-use if a position is set, else denies).
using System.Globalization;
using Foundation;

namespace CoreLocation;

public enum CLAuthorizationStatus { NotDetermined = 0, Restricted = 1, Denied = 2, AuthorizedAlways = 3, Authorized = AuthorizedAlways, AuthorizedWhenInUse = 4 }

public partial struct CLLocationCoordinate2D(double latitude, double longitude)
{
    public double Latitude { get; set; } = latitude;
    public double Longitude { get; set; } = longitude;
}

public partial class CLLocation : NSObject
{
    public CLLocation(double latitude, double longitude) => Coordinate = new(latitude, longitude);
    public CLLocationCoordinate2D Coordinate { get; }
    public NSDate Timestamp { get; } = (NSDate)DateTime.UtcNow;
}

public partial class CLAuthorizationChangedEventArgs(CLAuthorizationStatus status) : EventArgs
{
    public CLAuthorizationStatus Status { get; } = status;
}

public partial class CLLocationManager : NSObject
{
    static CLAuthorizationStatus? status;

    /// <summary>The user's answer: the setting, or what they answered when asked.</summary>
    public static CLAuthorizationStatus Status => status ??= Environment.GetEnvironmentVariable("IOS_HOST_LOCATION_AUTH")?.ToLowerInvariant() switch
    {
        "denied" => CLAuthorizationStatus.Denied,
        "restricted" => CLAuthorizationStatus.Restricted,
        "authorized" => CLAuthorizationStatus.AuthorizedWhenInUse,
        "always" => CLAuthorizationStatus.AuthorizedAlways,
        _ => CLAuthorizationStatus.NotDetermined,
    };

    /// <summary>
    /// Always true in this stub, whatever the settings; CoreLocation reports whether location
    /// services are on for the device.
    /// </summary>
    public static bool LocationServicesEnabled => true;

    public CLAuthorizationStatus AuthorizationStatus => Status;

    public event EventHandler<CLAuthorizationChangedEventArgs> AuthorizationChanged;

    public void RequestWhenInUseAuthorization() => Ask(CLAuthorizationStatus.AuthorizedWhenInUse);

    public void RequestAlwaysAuthorization() => Ask(CLAuthorizationStatus.AuthorizedAlways);

    /// <summary>
    /// Only a first request changes the status here; iOS also lets RequestAlwaysAuthorization
    /// upgrade a when-in-use grant once.
    /// </summary>
    void Ask(CLAuthorizationStatus granted)
    {
        if (Status != CLAuthorizationStatus.NotDetermined)
            return;
        status = Position() is null ? CLAuthorizationStatus.Denied : granted;
        AuthorizationChanged?.Invoke(this, new(status.Value));
    }

    /// <summary>The device's position, when the user allows it.</summary>
    public CLLocation Location =>
        Status is CLAuthorizationStatus.AuthorizedAlways or CLAuthorizationStatus.AuthorizedWhenInUse ? Position() : null;

    static CLLocation Position()
    {
        var parts = Environment.GetEnvironmentVariable("IOS_HOST_LOCATION")?.Split(',');
        return parts is { Length: 2 }
            && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
            && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)
            ? new CLLocation(lat, lon) : null;
    }
}
