namespace LORVINOR.Core
{
    /// <summary>
    /// The running app as its own code reaches it: its services.
    /// </summary>
    public interface IPFApp
    {
        static IPlatformApplication Current => IPlatformApplication.Current;
    }
}
