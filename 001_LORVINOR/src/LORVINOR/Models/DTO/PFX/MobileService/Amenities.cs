namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The amenities of a club, by the plan that includes them.
    /// </summary>
    public partial class Amenities
    {
        public List<string> Classic { get; set; } = [];

        public List<string> BlackCard { get; set; } = [];
    }

    /// <summary>
    /// The plan tier a member's app experience follows.
    /// </summary>
    public enum DigitalExperience
    {
        Classic,
        BlackCard,
        CLASSIC = Classic,
        BLACK = BlackCard
    }
}
