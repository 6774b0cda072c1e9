namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The app's remote configuration: values published for the app, fetched and made active.
    /// </summary>
    public interface IRemoteConfiguration
    {
        /// <summary>
        /// Fetches the published values (a fetch younger than cacheExpiration seconds is reused) and makes them active.
        /// </summary>
        Task<bool> FetchAndActivate(long cacheExpiration);

        object GetValue(string key);

        /// <summary>
        /// The published value of the key; null where none was published.
        /// </summary>
        string GetString(string key);
    }
}
