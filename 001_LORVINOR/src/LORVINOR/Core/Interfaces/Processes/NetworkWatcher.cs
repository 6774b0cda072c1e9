using Microsoft.Maui.Networking;

namespace LORVINOR.Core.Interfaces.Processes
{
    /// <summary>
    /// Whether the device is online, as its connectivity reports it.
    /// </summary>
    public class NetworkWatcher
    {
        public enum NetworkState
        {
            Online,
            Offline
        }

        public static NetworkWatcher Shared { get; } = new();

        public NetworkState ConnectionState =>
            Connectivity.Current.NetworkAccess == NetworkAccess.Internet ? NetworkState.Online : NetworkState.Offline;
    }
}
