/*
 * Exposes the device's energy saver state and forwards its change notifications as a parameterless
 * event. The constructor subscribes to the platform battery event. Dispose detaches it and drops
 * all listeners, and later Dispose calls do nothing.
 */
using Microsoft.Maui.Devices;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class BatteryService : IBatteryService, IDisposable
{
    /// <summary>
    /// True only when the status is On; Off and Unknown both read as false.
    /// </summary>
    public bool EnergySaverEnabled => Battery.Default.EnergySaverStatus == EnergySaverStatus.On;

    public event Action EnergySaverStatusChanged;
    private bool _disposed;

    public BatteryService()
    {
        Battery.Default.EnergySaverStatusChanged += BatteryEnergySaverStatusChangedHandler;
    }

    private void BatteryEnergySaverStatusChangedHandler(object sender, EnergySaverStatusChangedEventArgs e)
    {
        EnergySaverStatusChanged?.Invoke();
    }

    public void Dispose()
    {
        Dispose(true);

        // Suppress finalization.
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                Battery.Default.EnergySaverStatusChanged -= BatteryEnergySaverStatusChangedHandler;
                EnergySaverStatusChanged = null;
            }

            _disposed = true;
        }
    }
}
