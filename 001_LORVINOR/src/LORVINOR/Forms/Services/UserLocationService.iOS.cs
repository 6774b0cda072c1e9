/*
 * Works out the user's country code and writes it to the user manager's CountryCode, while
 * StoredCountryCode keeps the plain code with its source and SetUserLocationLocalStorage saves it.
 * GetUserCountryLocationAsync draws on a stored country, the country looked up from device
 * location, the user's profile, and a carrier-based fallback that defaults to US.
 * GetUserCountryLocationAndTriggerUpgradeUserFlowAsync waits for location permission before
 * refreshing the country from the profile of a logged-in user.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LORVINOR.Forms.Services
{
	public partial class UserLocationService
	{
        public const string UserLocationLocalStorageKey = "UserLocationLocalStorageKey";
        public const string FallbackCountryCode = "US";
        /// <summary>
        /// Resolved once on first use and shared by all instances; ExecutionAndPublication lets
        /// only one thread run the resolve.
        /// </summary>
        private static readonly Lazy<IUserManager> _lazy = new(()=> ServiceLocator.Resolve<IUserManager>(),
            LazyThreadSafetyMode.ExecutionAndPublication);
        private readonly IEnumerable<string> supportedCountriesList;

        public (SupportedCountry supportedCountry, CountryCodeSource countryCodeSource) StoredCountryCode { get; private set; }

        private static IUserManager _userManager => _lazy.Value;

        public IEnumerable<string> SupportedCountryCodes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => supportedCountriesList;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserLocationService()
        {
            // Select is deferred, so the codes are upper-cased each time the sequence is
            // enumerated, and a null service result leaves the list null.
            supportedCountriesList = _userManager.GetSupportedCountriesFromServiceResult()?
                .Select(country => country.CountryCode.ToUpperInvariant());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task GetUserCountryLocationAsync(bool forceRefresh = false)
        {
            var userLocationAndCountryFromLocalStorage = GetUserLocationCountryFromLocalStorage();
            SupportedCountry localStorageCountry;
            var needCheckUserLocale = forceRefresh;

            // With forceRefresh the stored tuple is ignored and the country read from local
            // storage goes straight to the checks below.
            if (!forceRefresh && TryGetValueSuccess())
            {
                localStorageCountry = StoredCountryCode.supportedCountry;
                // A stored entry without a code falls through to the location lookup.
                if (localStorageCountry is null or { CountryCode: null })
                {
                    needCheckUserLocale = true;
                }
                else if (DateTime.Now > StoredCountryCode.supportedCountry.UserLocationAndCountryLocalStorageExpiration)
                {
                    // After expiry, a previously set source is reset to None and the carrier
                    // fallback runs after a one-second wait; with no source set, the location
                    // lookup below runs instead.
                    if (_userManager.UserCountryCodeWasSet != CountryCodeSource.None)
                    {
                        if (_userManager.UserCountryCodeWasSet is CountryCodeSource.USWeb)
                        {
                            needCheckUserLocale = true;
                        }
                       
                        _userManager.UserCountryCodeWasSet = CountryCodeSource.None;
                        await Task.Delay(TimeSpan.FromSeconds(1));
                        await SetUserCountryCodeFromCarrierFallbackAsync();
                        return;
                    }
                    
                    needCheckUserLocale = true;
                }
                else
                {
                    // A fresh stored country is applied in encrypted form and ends the method
                    // without any lookup.
                    _userManager.CountryCode = SupportedCountry.GetEncryptedCountryCode(localStorageCountry.CountryCode);
                    if (_userManager.UserCountryCodeWasSet is CountryCodeSource.None)
                    {
                        needCheckUserLocale = true;
                    }

                    return;
                }
            }
            else
            {
                localStorageCountry = userLocationAndCountryFromLocalStorage.supportedCountry;
            }

            // A local-storage country that does not need refreshing and has a code is applied as a
            // valid source.
            if (localStorageCountry is {IsUserLocationAndCountryRefreshRequired: false}
                && !string.IsNullOrEmpty(localStorageCountry.CountryCode))
            {
                await SetCountryCodeFromUserStoredLocationAsync(localStorageCountry.CountryCode);
                return;
            }

            var userInCacheIsNull = _userManager.CurrentUser is null;
            Tuple<double, double> userLocation = null;

            // Location is requested when no user is cached or the stored country is missing or due
            // for refresh; without a location and without a user, only the carrier fallback is
            // used.
            if (userInCacheIsNull || userLocationAndCountryFromLocalStorage.supportedCountry is not {IsUserLocationAndCountryRefreshRequired: false})
            {
                userLocation = await _userManager.GetForeGroundLocationIfPermissionIsGranted(CancellationToken.None);
                if (userLocation is null)
                {
                    if (userInCacheIsNull)
                    {
                        await SetUserCountryCodeFromCarrierFallbackAsync();
                        return;
                    }
                }
            }

            var countryCode = await _userManager.GetCountryCode(userLocation, CancellationToken.None);
            // An empty lookup result with a stored code falls back to the stored code, which the
            // called method decrypts and may replace with the profile country.
            if (string.IsNullOrWhiteSpace(countryCode) &&
                !string.IsNullOrWhiteSpace(localStorageCountry?.CountryCode))
            {
                await SetUserCountryCodeFromCarrierFallbackIfLocationNotAvailableAsync(localStorageCountry.CountryCode);
                return;
            }

            var (isSession, customerId) = await _userManager.TryGetSessionFromEmbeddedServices();
            // With a session, the country comes from the user's details and nothing is set if that
            // call fails; without one, the looked-up code is checked against the supported list.
            if (isSession.HasValue)
            {
                var result = await _userManager.GetUserDetails().ConfigureAwait(continueOnCapturedContext: true);
                if (result is {ReturnCode : 0})
                {
                    SupportedCountry createdSupportedCountry = countryCode is not null
                        ? SupportedCountry.CreateFromCode(countryCode, isEncrypted: true)
                        : null;
                    await SetCountryCodeFromUserResult(result.Data, createdSupportedCountry);
                }
            }
            else
            {
                SetUserCountryCodeFromCountryResult(countryCode);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public async Task GetUserCountryLocationAndTriggerUpgradeUserFlowAsync()
        {
            Tuple<double, double> userLocation = null;
            
            // The timer checks permission every five seconds; the method waits until a tick finds
            // it granted, and each location request is cancelled after five seconds.
            var gettingAccessToUserLocation = new TaskCompletionSource<bool>();
            var delay = TimeSpan.FromSeconds(5);
            
            var timer = new System.Timers.Timer(delay.TotalMilliseconds);
            timer.Elapsed += OnTimerEvent;
            timer.Start();

            #region local functions
            async void OnTimerEvent(object sender, System.Timers.ElapsedEventArgs e)
            {
                if (!_userManager.IsLocationPermissionGranted())
                {
                    return;
                }
                
                userLocation = await _userManager.GetForeGroundLocationIfPermissionIsGranted(new CancellationTokenSource(delay).Token);
                // TrySetResult rather than SetResult, so a later tick that also completes does not
                // throw.
                gettingAccessToUserLocation.TrySetResult(true);
                
                timer.Stop();
                timer.Dispose();
            }

            #endregion
            
            await gettingAccessToUserLocation.Task;
            
            // The returned code is not used here.
            await _userManager.GetCountryCode(userLocation);

            if (_userManager.IsUserLoggedIn())
            {
                var result = await _userManager.GetUserDetails();
                if (result?.ReturnCode is 0)
                {
                    await SetCountryCodeFromUserResult(result.Data);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async Task SetUserCountryCodeFromCarrierFallbackAsync()
        {
            var countryCode = await _userManager.GetCountryCode(cancellationToken: CancellationToken.None);
            // An empty or whitespace lookup result is replaced by GetCountryCodeOrDefault with US.
            var fallbackCountryCode = string.IsNullOrWhiteSpace(countryCode)
                ? GetCountryCodeOrDefault(FallbackCountryCode)
                : countryCode;
            _userManager.CountryCode = fallbackCountryCode;
            // The source is recorded as ProfileCountry even on this fallback path.
            StoredCountryCode = (SupportedCountry.CreateFromCode(fallbackCountryCode, isEncrypted: false), CountryCodeSource.ProfileCountry);
            SetUserLocationLocalStorage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async Task SetUserCountryCodeFromCarrierFallbackIfLocationNotAvailableAsync(string encryptedCountryCode)
        {
            // Example: a stored code decrypting to "US" with a logged-in profile country "ca"
            // becomes "ca"; a profile "us" matches case-insensitively and keeps "US" and the old
            // StoredCountryCode.
            string fallbackCountryCode = SupportedCountry.GetDecryptedCountryCode(encryptedCountryCode);
            if (_userManager.IsUserLoggedIn())
            {
                var result = await _userManager.GetUserDetails();
                if (result is { ReturnCode : 0})
                {
                    var data = result.Data;
                    if (!string.IsNullOrWhiteSpace(data?.Properties?.CountryCode)
                        && !fallbackCountryCode.EqualsCaseInsensitive(data.Properties.CountryCode))
                    {
                        fallbackCountryCode = data.Properties.CountryCode;
                        StoredCountryCode = (SupportedCountry.CreateFromCode(fallbackCountryCode, isEncrypted: false), CountryCodeSource.ProfileCountry);
                    }
                }
            }

            // The chosen code is encrypted again before it reaches the user manager, whether or
            // not the profile replaced it.
            _userManager.CountryCode = SupportedCountry.GetEncryptedCountryCode(fallbackCountryCode);
            SetUserLocationLocalStorage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async Task SetCountryCodeFromUserStoredLocationAsync(string countryCode)
        {
            if (countryCode is null)
            {
                await SetUserCountryCodeFromCarrierFallbackAsync();
                return;
            }
            
            // The user manager gets the encrypted form while StoredCountryCode keeps the plain
            // code with a valid source.
            var storedCountryCode = SupportedCountry.GetEncryptedCountryCode(countryCode);
            _userManager.CountryCode = storedCountryCode;
            StoredCountryCode = (SupportedCountry.CreateFromCode(countryCode, isEncrypted: false), CountryCodeSource.ValidSource) ;
            SetUserLocationLocalStorage();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetUserCountryCodeFromCountryResult(string countryCode)
        {
            // Without a code or a supported list, nothing is stored and local storage is not
            // written.
            if (countryCode is null)
            {
                return;
            }

            var supportedCountries = _userManager.GetSupportedCountriesFromServiceResult();

            if (supportedCountries is null)
            {
                return;
            }
            
            // Example: "gb" becomes "GB"; if a supported country has "GB" in any case it is stored
            // as a valid source and encrypted for the user manager.
            var upperCountryCode = countryCode.ToUpperInvariant();
            
            // The match ignores case, so supported codes may be in any case.
            if (supportedCountries.Any(country => country.CountryCode.EqualsCaseInsensitive(upperCountryCode)))
            {
                StoredCountryCode =
                    (SupportedCountry.CreateFromCode(upperCountryCode, isEncrypted: false), CountryCodeSource.ValidSource);
                _userManager.CountryCode = SupportedCountry.GetEncryptedCountryCode(upperCountryCode);
            }

            // Local storage is written even when the code is unsupported, keeping whatever
            // StoredCountryCode held before.
            SetUserLocationLocalStorage();
        }
    }
}
