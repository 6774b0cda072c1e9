using Newtonsoft.Json;

namespace LORVINOR.Core
{
    /// <summary>
    /// A country the app serves members in.
    /// </summary>
    public readonly partial struct SupportedCountry
    {
        [JsonConstructor]
        public SupportedCountry(string countryCode, string name)
        {
            CountryCode = countryCode;
            Name = name;
        }

        public string CountryCode { get; }

        public string Name { get; }
    }
}
