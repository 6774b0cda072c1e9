namespace LORVINOR.Models.Amenities
{
    /// <summary>
    /// A rule that puts one amenity in the place of others on a screen, when its condition is met.
    /// </summary>
    public class AmenitiesReplaceRule
    {
        public AmenitiesReplacementType Type { get; set; }

        /// <summary>
        /// The amenities the rule replaces.
        /// </summary>
        public List<string> Codes { get; set; } = [];

        /// <summary>
        /// The amenity shown in their place.
        /// </summary>
        public string Replacement { get; set; }
    }

    public enum AmenitiesReplacementType
    {
        Group
    }

    /// <summary>
    /// How a screen orders its amenities.
    /// </summary>
    public enum AmenityOrderType
    {
        Undefined,
        Alphabetical
    }
}
