namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Opens the app's links (and web addresses) the way the system does.
    /// </summary>
    public interface IDeeplinkService
    {
        Task OnDeeplinkOpen(string deeplink);

        Task OpenFromString(string url, bool fromTile = false);

        /// <summary>
        /// Opens the app's sign-in page.
        /// </summary>
        void OpenDXLogin();
    }

    /// <summary>
    /// The remote data of deprecated app versions; it tells its listeners once it has been fetched.
    /// </summary>
    public interface IDeprecationService
    {
        event EventHandler DataFetchCompleted;
    }
}
