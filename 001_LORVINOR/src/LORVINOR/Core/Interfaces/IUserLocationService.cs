namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The member's location and the country found from it.
    /// </summary>
    public interface IUserLocationService
    {
        /// <summary>
        /// Finds the member's country (from where the device is, else the member's profile or the device's region),
        /// keeps it as the app's country code and for a day, unless one kept is still fresh.
        /// </summary>
        Task GetUserCountryLocationAsync(bool forceRefresh = false);
    }
}
