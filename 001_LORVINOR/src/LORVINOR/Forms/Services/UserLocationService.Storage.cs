using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using Newtonsoft.Json;

namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// The app's location service: the member's country, kept on the device (UserLocationLocalStorageKey) with where it came from.
    /// </summary>
    public partial class UserLocationService : IUserLocationService
    {
        static IKVPStoreService Store => BradeNor.DependencyContainer.Resolve<IKVPStoreService>();

        /// <summary>
        /// Reads the country kept on the device into StoredCountryCode; false when none is kept.
        /// </summary>
        private bool TryGetValueSuccess()
        {
            var stored = GetUserLocationCountryFromLocalStorage();
            if (string.IsNullOrEmpty(stored.supportedCountry.CountryCode))
                return false;
            StoredCountryCode = stored;
            return true;
        }

        /// <summary>
        /// The country kept on the device and its source; without one, a country of no code that asks to be looked up.
        /// </summary>
        private (SupportedCountry supportedCountry, CountryCodeSource countryCodeSource) GetUserLocationCountryFromLocalStorage()
        {
            var json = Store.GetValue<string>(UserLocationLocalStorageKey);
            var stored = string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<StoredUserLocation>(json);
            return stored?.Country is { } country
                ? (country, stored.Source)
                : (new SupportedCountry(null, null), CountryCodeSource.None);
        }

        /// <summary>
        /// Keeps StoredCountryCode on the device, and tells the user manager where the member's country came from.
        /// </summary>
        private void SetUserLocationLocalStorage()
        {
            var (country, source) = StoredCountryCode;
            if (country is null)
                return;
            Store.SetValue(UserLocationLocalStorageKey, JsonConvert.SerializeObject(new StoredUserLocation(country, source)));
            _userManager.UserCountryCodeWasSet = source;
        }

        /// <summary>
        /// The country kept for the member, as the app keeps codes; else the default given.
        /// </summary>
        private string GetCountryCodeOrDefault(string defaultCountryCode) =>
            StoredCountryCode.supportedCountry?.CountryCode ?? defaultCountryCode;

        /// <summary>
        /// The signed-in member's country: their profile's, else the one of their location.
        /// </summary>
        private Task SetCountryCodeFromUserResult(MemberDetails details, SupportedCountry locationCountry = null)
        {
            if (!string.IsNullOrWhiteSpace(details?.Properties?.CountryCode))
                StoredCountryCode = (SupportedCountry.CreateFromCode(details.Properties.CountryCode.ToUpperInvariant(), isEncrypted: false), CountryCodeSource.ProfileCountry);
            else if (!string.IsNullOrEmpty(locationCountry?.CountryCode))
                StoredCountryCode = (locationCountry, CountryCodeSource.ValidSource);
            else
                return Task.CompletedTask;

            _userManager.CountryCode = SupportedCountry.GetEncryptedCountryCode(StoredCountryCode.supportedCountry.CountryCode);
            SetUserLocationLocalStorage();
            return Task.CompletedTask;
        }

        record StoredUserLocation(SupportedCountry Country, CountryCodeSource Source);
    }
}
