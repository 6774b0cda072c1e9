using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The member's country code, as the app keeps it (encoded, SupportedCountry.GetEncryptedCountryCode).
        /// </summary>
        string CountryCode { get; set; }

        /// <summary>
        /// Where the member's country last came from.
        /// </summary>
        CountryCodeSource UserCountryCodeWasSet { get; set; }

        /// <summary>
        /// The countries the app serves, as the backend gave them; null until it did.
        /// </summary>
        IEnumerable<SupportedCountry> GetSupportedCountriesFromServiceResult();

        bool IsLocationPermissionGranted();

        /// <summary>
        /// The device's position (latitude, longitude) when the member lets the app read it; else null.
        /// </summary>
        Task<Tuple<double, double>> GetForeGroundLocationIfPermissionIsGranted(CancellationToken cancellationToken);

        /// <summary>
        /// The code of the country at the position; without one, the country of the device's region. Null when unknown.
        /// </summary>
        Task<string> GetCountryCode(Tuple<double, double> location = null, CancellationToken cancellationToken = default);

        bool IsUserLoggedIn();

        /// <summary>
        /// Whether a member's session is kept (then with their id); a visitor has none.
        /// </summary>
        Task<(bool? isSession, string customerId)> TryGetSessionFromEmbeddedServices();

        /// <summary>
        /// The signed-in member's details from the backend.
        /// </summary>
        Task<MemberDetailsResult> GetUserDetails();
    }
}
