using System.Text;
using Newtonsoft.Json;

namespace LORVINOR.Core
{
    /// <summary>
    /// A country the app serves members in; as the member's location country it is kept with its code
    /// encoded, until it expires.
    /// </summary>
    public partial class SupportedCountry
    {
        /// <summary>
        /// How long the member's location country is kept before it is looked up again.
        /// </summary>
        public static readonly TimeSpan UserLocationAndCountryLifetime = TimeSpan.FromDays(1);

        [JsonConstructor]
        public SupportedCountry(string countryCode, string name)
        {
            CountryCode = countryCode;
            Name = name;
        }

        public string CountryCode { get; }

        public string Name { get; }

        /// <summary>
        /// Until when the member's location country holds.
        /// </summary>
        public DateTime UserLocationAndCountryLocalStorageExpiration { get; init; }

        /// <summary>
        /// Whether the member's country is to be looked up again: none is kept, or it expired.
        /// </summary>
        [JsonIgnore]
        public bool IsUserLocationAndCountryRefreshRequired =>
            string.IsNullOrEmpty(CountryCode) || DateTime.Now > UserLocationAndCountryLocalStorageExpiration;

        /// <summary>
        /// The member's location country of that code (encoded here unless it is already), kept for a day.
        /// </summary>
        public static SupportedCountry CreateFromCode(string countryCode, bool isEncrypted) =>
            new(isEncrypted ? countryCode : GetEncryptedCountryCode(countryCode), null)
            {
                UserLocationAndCountryLocalStorageExpiration = DateTime.Now + UserLocationAndCountryLifetime
            };

        /// <summary>
        /// The country code as the app keeps it: the Base64 of its letters. A code already kept so, or none, stays as it is.
        /// </summary>
        public static string GetEncryptedCountryCode(string countryCode) =>
            IsCountryCode(countryCode) ? Convert.ToBase64String(Encoding.UTF8.GetBytes(countryCode)) : countryCode;

        /// <summary>
        /// The country code that GetEncryptedCountryCode kept; a plain code, or none, stays as it is.
        /// </summary>
        public static string GetDecryptedCountryCode(string encryptedCountryCode)
        {
            if (string.IsNullOrEmpty(encryptedCountryCode) || IsCountryCode(encryptedCountryCode))
                return encryptedCountryCode;
            var bytes = new byte[encryptedCountryCode.Length];
            return Convert.TryFromBase64String(encryptedCountryCode, bytes, out var length)
                ? Encoding.UTF8.GetString(bytes, 0, length)
                : encryptedCountryCode;
        }

        static bool IsCountryCode(string code) => code is { Length: 2 } && code.All(char.IsAsciiLetter);
    }

    /// <summary>
    /// Where the member's country came from.
    /// </summary>
    public enum CountryCodeSource
    {
        None,
        USWeb,
        ProfileCountry,
        ValidSource
    }
}
