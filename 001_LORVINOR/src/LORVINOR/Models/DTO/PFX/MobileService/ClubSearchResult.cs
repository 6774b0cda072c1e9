using BradeNor.DX;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A page of the clubs a search found, and whether more follow.
    /// </summary>
    public class ClubSearchResult
    {
        public List<BffBaseClub> Clubs { get; set; } = [];

        public bool HasMore { get; set; }
    }
}
