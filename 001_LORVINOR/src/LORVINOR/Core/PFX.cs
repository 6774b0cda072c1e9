/*
 * The core of the partial PFX client. It holds the one API client that every PFX part calls
 * through, and covers account deletion, membership linking, supported countries and the home
 * screen.
 */
using LORVINOR.Models;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member backend's mobile service, over the app's <see cref="ApiClient"/>.
    /// </summary>
    public partial class PFX : IPFX
    {
        readonly ApiClient _api;

        public PFX(ApiClient api)
        {
            _api = api;
        }

        public async Task<PFXResponse> DeleteAccount() => await _api.DeleteAsync<object>("auth/account");

        public Task<PFXResponse<MembershipLinkingResult>> LinkMembership(string barcode, string zipCode, bool checkBirthYear, string birthYear) =>
            _api.PostAsync<MembershipLinkingResult>("memberships/link", new { barcode, zipCode, birthYear = checkBirthYear ? birthYear : null });

        public Task<PFXResponse<List<SupportedCountry>>> GetSupportedCountries() => _api.GetAsync<List<SupportedCountry>>("countries");

        public Task<PFXResponse<LORVINOR.Models.DTO.PFX.MobileService.BffHomeScreen>> GetHomeScreen() =>
            _api.GetAsync<LORVINOR.Models.DTO.PFX.MobileService.BffHomeScreen>("home");
    }
}
