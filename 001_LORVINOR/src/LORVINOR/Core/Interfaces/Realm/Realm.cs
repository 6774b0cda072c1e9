using LORVINOR.PFPayments.Models;

namespace LORVINOR.Core.Interfaces.Realm
{
    /// <summary>
    /// The agreements the app sells under, by country.
    /// </summary>
    public static class Realm
    {
        static readonly Dictionary<string, CountryAgreement> Agreements = new(StringComparer.OrdinalIgnoreCase)
        {
            ["US"] = new("US", "United States"),
            ["CA"] = new("CA", "Canada"),
            ["MX"] = new("MX", "Mexico")
        };

        /// <summary>
        /// The country's agreement; null for a country the app sells in none.
        /// </summary>
        public static CountryAgreement GetAgreementFromCountryCode(string countryCode) =>
            countryCode is not null && Agreements.TryGetValue(countryCode, out var agreement) ? agreement : null;
    }
}
