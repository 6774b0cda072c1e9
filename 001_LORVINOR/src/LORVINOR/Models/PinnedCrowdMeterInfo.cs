namespace LORVINOR.Models
{
    /// <summary>
    /// The club whose crowd meter the member pinned.
    /// </summary>
    public class PinnedCrowdMeterInfo
    {
        public string PfxClubId { get; set; }

        public string ClubName { get; set; }
    }
}
