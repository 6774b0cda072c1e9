namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A club with its details, as the member backend sends it.
    /// </summary>
    public class BffExtendedClub
    {
        public string ClubID { get; set; }

        /// <summary>
        /// Whether members check in at this club with the app's keytag.
        /// </summary>
        public bool IsKeytagEnabled { get; set; } = true;

        public BffClubAttributes ClubAttributes { get; } = new();
    }
}
