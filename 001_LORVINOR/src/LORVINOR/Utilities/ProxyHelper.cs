namespace LORVINOR.Utilities
{
    /// <summary>
    /// The cache keys of the proxy that the proxy debug page sets.
    /// </summary>
    public static class ProxyHelper
    {
        public const string AddressKey = "Proxy.Address";
        public const string PortKey = "Proxy.Port";
    }
}
