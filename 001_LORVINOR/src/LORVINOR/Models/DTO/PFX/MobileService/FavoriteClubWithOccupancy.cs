namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// One of the member's favourite clubs, with how full it is.
    /// </summary>
    public class FavoriteClubWithOccupancy
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Slug { get; set; }

        public LORVINOR.Forms.ClubAddress Address { get; set; }

        public string Phone { get; set; }

        public ClubOccupancy Occupancy { get; set; }
    }

    /// <summary>
    /// A page of the member's favourite clubs.
    /// </summary>
    public class PageFavoriteClubWithOccupancy
    {
        public List<FavoriteClubWithOccupancy> FavoriteClubs { get; set; } = [];

        public PageInfo PageInfo { get; set; }
    }

    public class PageInfo
    {
        public int Page { get; set; }

        public bool HasNext { get; set; }
    }
}
