namespace LORVINOR.Core
{
    /// <summary>
    /// The device's energy saver.
    /// </summary>
    public interface IBatteryService
    {
        bool EnergySaverEnabled { get; }

        event Action EnergySaverStatusChanged;
    }
}
