using LORVINOR.Models;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member backend's mobile service.
    /// </summary>
    public partial interface IPFX
    {
        /// <summary>
        /// Deletes the signed-in member's app account.
        /// </summary>
        Task<PFXResponse> DeleteAccount();

        /// <summary>
        /// Links the gym membership with this barcode to the member's app account; the zip code (and the
        /// birth year, where the check is on) must be the membership's.
        /// </summary>
        Task<PFXResponse<MembershipLinkingResult>> LinkMembership(string barcode, string zipCode, bool checkBirthYear, string birthYear);

        Task<PFXResponse<List<SupportedCountry>>> GetSupportedCountries();

        /// <summary>
        /// The signed-in member's home screen: their plan's features, club, benefits and tutorials.
        /// </summary>
        Task<PFXResponse<LORVINOR.Models.DTO.PFX.MobileService.BffHomeScreen>> GetHomeScreen();
    }
}
