using System.Xml.Serialization;
using LORVINOR.Forms;
using Newtonsoft.Json;

namespace LORVINOR.DTO
{
    /// <summary>
    /// A place as the geocoding web API answers it; its centre is [longitude, latitude].
    /// </summary>
    public partial class MapboxPlace : IGeoPlace
    {
        public string Id { get; set; }

        [JsonProperty("text")]
        public string Name { get; set; }

        [JsonProperty("place_name")]
        public string Text { get; set; }

        public double[] Center { get; set; } = [];

        [JsonIgnore, XmlIgnore]
        public string Match => Name;

        [JsonIgnore, XmlIgnore]
        public double Latitude => Center.Length > 1 ? Center[1] : 0;

        [JsonIgnore, XmlIgnore]
        public double Longitude => Center.Length > 0 ? Center[0] : 0;

        [JsonIgnore, XmlIgnore]
        public bool IsHistory => false;

        /// <summary>
        /// The places the place lies in, its country among them.
        /// </summary>
        public List<MapboxContext> Context { get; set; } = [];

        /// <summary>
        /// The code of the place's country (upper case); null where the answer names none.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string CountryCode => Context?.FirstOrDefault(c => c.Id?.StartsWith("country", StringComparison.Ordinal) == true)?.ShortCode?.ToUpperInvariant();
    }

    /// <summary>
    /// A place around a geocoded place; a country's id starts with "country".
    /// </summary>
    public class MapboxContext
    {
        public string Id { get; set; }

        [JsonProperty("short_code")]
        public string ShortCode { get; set; }
    }

    /// <summary>
    /// The geocoding web API's answer: its places.
    /// </summary>
    public class MapboxPlaceResponse
    {
        public List<MapboxPlace> Features { get; set; } = [];
    }

    /// <summary>
    /// The address suggestions of the autofill web API.
    /// </summary>
    [XmlRoot("addresses")]
    public class Addresses
    {
        [XmlElement("address")]
        public List<MapboxPlace> Address { get; set; } = [];
    }
}
