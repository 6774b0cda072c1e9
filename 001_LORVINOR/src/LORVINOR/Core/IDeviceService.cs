namespace LORVINOR.Core
{
    /// <summary>
    /// The device's services the side menu and its link items hold on to.
    /// </summary>
    public interface IDeviceService
    {
    }

    /// <summary>
    /// The device's own services: one instance serves both.
    /// </summary>
    public class DeviceService : IDeviceService, IEssentialsService
    {
    }
}
