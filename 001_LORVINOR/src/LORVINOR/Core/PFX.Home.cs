using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The card picked for the member's just-for-you section; not found when there is none.
        /// </summary>
        Task<PFXResponse<HomeJustForYouCard>> GetJustForYouCard();
    }

    public partial class PFX
    {
        public Task<PFXResponse<HomeJustForYouCard>> GetJustForYouCard() => _api.GetAsync<HomeJustForYouCard>("home/just-for-you");
    }
}
