namespace LORVINOR.Core.Interfaces.DeviceInfo;

/// <summary>
/// The device's screen metrics.
/// </summary>
public interface IDevice
{
    /// <summary>
    /// The height of the bottom tab bar, null when the device doesn't know it.
    /// </summary>
    double? GetBottomBarSize();
}
