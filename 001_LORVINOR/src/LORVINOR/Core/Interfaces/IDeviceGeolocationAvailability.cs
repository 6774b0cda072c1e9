namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Whether the device can tell where it is: its location services are on, and the member lets the app use them.
    /// </summary>
    public interface IDeviceGeolocationAvailability
    {
        bool GeolocationAvailable { get; }

        bool CanAutoDetectCurrentLocation { get; }
    }
}
