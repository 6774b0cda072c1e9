using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor.DX
{
    /// <summary>
    /// A club as a club search answers it: where it is, how to reach it, and how far it is from the
    /// searched position.
    /// </summary>
    public class BffBaseClub : IBffClub
    {
        public string Id { get; set; }

        public string Name { get; set; }

        string IBffClub.ClubName => Name;

        public string Slug { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public ClubAddress Address { get; set; }

        public string Phone { get; set; }

        public ClubStatus? Status { get; set; }

        [Newtonsoft.Json.JsonProperty("isBlackCardClub")]
        public bool? IsBlackCardClubRequest { get; set; }

        /// <summary>
        /// Null where the search had no position.
        /// </summary>
        public double? DistanceInMeters { get; set; }

        /// <summary>
        /// The club's front office; a labelled office shows its label with the club.
        /// </summary>
        public ClubOffice Office { get; set; } = new();

        /// <summary>
        /// The club's latest announcement, if it has one.
        /// </summary>
        public string Announcement { get; set; }
    }

    public class ClubOffice
    {
        public string Label { get; set; }
    }
}
