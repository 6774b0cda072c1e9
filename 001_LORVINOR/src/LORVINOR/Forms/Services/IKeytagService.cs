using System.Threading.Tasks;

namespace LORVINOR.Forms.Services
{
    public interface IKeytagService
    {
        /// <summary>
        /// The two flags pick which pass kind is checked first.
        /// </summary>
        Task<bool> IsUserGuestKeytagFirst(bool guestKeytagFirst = true, bool dayPassFirst = false);

        /// <summary>
        /// Appends a source suffix to the code only when showSource is true.
        /// </summary>
        string ExtendQrCodeIfNeeded(string code, bool showSource);

        /// <summary>
        /// Returns image bytes for the given code.
        /// </summary>
        Task<byte[]> GenerateQrCode(string code);

        /// <summary>
        /// The message the member's club shows them on their keytag; null when it has none.
        /// </summary>
        Task<string> GetKeytagActiveMessage(string ClubId, string profileId, string programId, string MemberType, string PromoCode,
            string Email, List<string> MembershipType, DateTime? BirthDate, string MembershipClubId);
    }
}
