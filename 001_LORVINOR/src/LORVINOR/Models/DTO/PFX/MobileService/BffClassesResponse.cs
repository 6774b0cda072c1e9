using PF.Models;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A class at the member's club, as the backend lists them.
    /// </summary>
    public class BffClassesResponse
    {
        public Session Class { get; set; }
    }

    /// <summary>
    /// The backend's answer of a club's classes.
    /// </summary>
    public class BffClassesResult
    {
        public ICollection<BffClassesResponse> Result { get; set; } = new List<BffClassesResponse>();
    }

    /// <summary>
    /// Asks the backend for a club's classes, or for those of them the member booked.
    /// </summary>
    public record FetchSessionsAtClubRequest(string ClubId, bool Attending)
    {
        public string Path => $"clubs/{Uri.EscapeDataString(ClubId ?? string.Empty)}/classes{(Attending ? "/attending" : string.Empty)}";
    }
}
