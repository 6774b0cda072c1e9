using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The club's marketing programmes for the signed-in member; a reload asks the backend again.
        /// </summary>
        Task<ClubMarketingDetails> GetClubMarketingDetailsForUser(string clubId, bool reload);

        /// <summary>
        /// Forgets which advertising popups the member has seen, so they may show again.
        /// </summary>
        void ClearAdvertisingPopupSettings();

        /// <summary>
        /// The id of the member's home club, as last read from the backend.
        /// </summary>
        string PFXCurrentClubID { get; }

        /// <summary>
        /// The club with that id; null when the backend has none.
        /// </summary>
        Task<BffExtendedClub> GetClubById(int clubId);

        /// <summary>
        /// Tells the backend that the member took a screenshot of their keytag.
        /// </summary>
        Task<PFXResponse> RecordKeytagScreenshot(string keytag);

        /// <summary>
        /// The member's check-ins in that month.
        /// </summary>
        Task<PFXServicesResponse<LORVINOR.Models.CheckInsHistory>> GetCheckInsHistory(int year, int month);

        /// <summary>
        /// Claims the club's day pass for the signed-in account.
        /// </summary>
        Task<PFXResponse> ClaimDayPass(string clubId);
    }
}
