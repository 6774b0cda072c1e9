/*
 * Keeps the app's country code and the member's access token in the platform's secure storage,
 * each under its own key; every load and save blocks the calling thread until the storage's
 * asynchronous call completes.
 */
using Microsoft.Maui.Storage;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member's credentials and the values kept with them, in the device's secure storage.
    /// </summary>
    public static class CredsManager
    {
        const string AppCountryCodeKey = "app_country_code";
        const string AccessTokenKey = "access_token";

        /// <summary>
        /// Returns null when no country code has been saved yet.
        /// </summary>
        public static string LoadAppCountryCode() => SecureStorage.GetAsync(AppCountryCodeKey).GetAwaiter().GetResult();

        public static void SaveAppCountryCode(string countryCode) => SecureStorage.SetAsync(AppCountryCodeKey, countryCode).GetAwaiter().GetResult();

        public static string LoadAccessToken() => SecureStorage.GetAsync(AccessTokenKey).GetAwaiter().GetResult();

        public static void SaveAccessToken(string accessToken) => SecureStorage.SetAsync(AccessTokenKey, accessToken).GetAwaiter().GetResult();
    }
}
