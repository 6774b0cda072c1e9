/*
 * Works out where the member is and which country applies. It covers the country code kept in
 * secure storage, the current session's supported countries, and the device position when coarse
 * location permission is granted. GetCountryCode turns a position into a country through the
 * places service, or uses the device region when there is no position. The position tuple is built
 * as latitude then longitude, and GetCountryCode reads it in that order. It also reports sign-in
 * state and maps the auth/me answer into member details that carry only the country.
 */
using System.Globalization;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using Microsoft.Maui.Devices.Sensors;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        /// <summary>
        /// Kept in the keychain as the app's country code, which the app restores when it resumes.
        /// </summary>
        public string CountryCode
        {
            // Every read and write goes to CredsManager; no copy is held here.
            get => CredsManager.LoadAppCountryCode();
            set => CredsManager.SaveAppCountryCode(value);
        }

        public CountryCodeSource UserCountryCodeWasSet { get; set; }

        /// <summary>
        /// Gives null, not an empty sequence, when the session's list is null or has no entries.
        /// </summary>
        public IEnumerable<SupportedCountry> GetSupportedCountriesFromServiceResult() =>
            BradeNor.DependencyContainer.Resolve<ISessionService>().CurrentSession.SupportedCountries is { Count: > 0 } countries ? countries : null;

        /// <summary>
        /// Blocks the calling thread until the permission check completes; only Granted counts, so
        /// every other status gives false.
        /// </summary>
        public bool IsLocationPermissionGranted() =>
            BradeNor.DependencyContainer.Resolve<BradeNor.ICoarseLocationPermission>().CheckStatusAsync().GetAwaiter().GetResult() == PermissionStatus.Granted;

        public async Task<Tuple<double, double>> GetForeGroundLocationIfPermissionIsGranted(CancellationToken cancellationToken)
        {
            // Without permission no position is requested and the caller gets null, the same as
            // when the device returns no fix.
            if (!IsLocationPermissionGranted())
                return null;
            var location = await Geolocation.Default.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium), cancellationToken);
            return location is null ? null : Tuple.Create(location.Latitude, location.Longitude);
        }

        /// <summary>
        /// The position's country is the one of the place the geocoding web API finds there.
        /// </summary>
        public async Task<string> GetCountryCode(Tuple<double, double> location = null, CancellationToken cancellationToken = default)
        {
            // With no position, the invariant culture (empty name) gives null; any other culture
            // gives the current region's two-letter code, such as US.
            if (location is null)
                return CultureInfo.CurrentCulture.Name.Length == 0 ? null : RegionInfo.CurrentRegion.TwoLetterISORegionName;
            // The service takes longitude first: the tuple (10.0, 20.0) reaches it as 20.0, 10.0.
            // The first place of the expected type supplies the code, and no places gives null.
            var places = await BradeNor.DependencyContainer.Resolve<IMapboxService>().GetPlacesByLocationAsync(location.Item2, location.Item1, null);
            return places?.OfType<LORVINOR.DTO.MapboxPlace>().FirstOrDefault()?.CountryCode;
        }

        public bool IsUserLoggedIn() => BradeNor.DependencyContainer.Resolve<IAppAuthentication>().IsUserAuthenticated;

        /// <summary>
        /// Never yields false: a signed-in user gives (true, account holder key) and anyone else
        /// gives (null, null).
        /// </summary>
        public Task<(bool? isSession, string customerId)> TryGetSessionFromEmbeddedServices() =>
            Task.FromResult(IsUserLoggedIn() ? ((bool?)true, CurrentUserDetails?.AccountHolderKey) : ((bool?)null, (string)null));

        /// <summary>
        /// Unlike RefreshUserDetailsFromServer, this leaves CurrentUserDetails untouched; a success
        /// carries only the country, and a failure carries only the response code as an int.
        /// </summary>
        public async Task<MemberDetailsResult> GetUserDetails()
        {
            var response = await _api.GetAsync<UserData>("auth/me");
            return response.HasValue
                ? new MemberDetailsResult { Data = new MemberDetails { Properties = new MemberProperties { CountryCode = response.Response.Country } } }
                : new MemberDetailsResult { ReturnCode = (int)response.ResponseCode };
        }
    }
}
