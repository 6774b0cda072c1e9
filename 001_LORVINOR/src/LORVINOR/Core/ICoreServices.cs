namespace LORVINOR.Core
{
    /// <summary>
    /// The device state that view models check before they work: the network and the timer that
    /// paces blocking operations.
    /// </summary>
    public interface ICoreServices
    {
        bool HasNetwork { get; }

        PerformanceTimer PerformanceTimer { get; }
    }

    public class DeviceCoreServices : ICoreServices
    {
        public bool HasNetwork => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;

        public PerformanceTimer PerformanceTimer { get; } = new();
    }

    /// <summary>
    /// The polling interval, in milliseconds, that blocking operations are paced by.
    /// </summary>
    public class PerformanceTimer
    {
        public int Interval { get; } = 500;
    }
}
