namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A club as the join flows show it: its number, name and announcement.
    /// </summary>
    public interface IBffClub
    {
        string Id { get; }

        string ClubName { get; }

        string Announcement { get; }
    }
}
