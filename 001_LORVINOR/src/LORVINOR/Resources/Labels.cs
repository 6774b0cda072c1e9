using BradeNor.Resources;

namespace LORVINOR.Resources
{
    /// <summary>
    /// The texts of the club's amenity details, in the member's language.
    /// </summary>
    public static class Labels
    {
        public static string amenity_details_crowd_meter_text => Strings.ResourceManager.GetString(nameof(amenity_details_crowd_meter_text));

        public static string amenity_details_crowd_meter_value_text => Strings.ResourceManager.GetString(nameof(amenity_details_crowd_meter_value_text));
    }
}
