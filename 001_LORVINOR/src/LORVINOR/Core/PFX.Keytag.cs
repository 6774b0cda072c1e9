/*
 * Adds keytag and club calls to PFX. Per-club marketing details are kept in an in-memory
 * dictionary, so repeated requests for the same club skip the network unless reload is set.
 */
using BradeNor;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        const string AdvertisingPopupSettingsKey = "pf_advertising_popups_seen";
        readonly Dictionary<string, ClubMarketingDetails> _clubMarketingDetails = new();

        public async Task<ClubMarketingDetails> GetClubMarketingDetailsForUser(string clubId, bool reload)
        {
            if (!reload && _clubMarketingDetails.TryGetValue(clubId ?? string.Empty, out var details))
                return details;
            var response = await _api.GetAsync<List<MarketingProgramSettingObject>>($"keytag/clubs/{Uri.EscapeDataString(clubId ?? string.Empty)}/marketing");
            // Programs falls back to an empty list, so callers always get a details object, even
            // after a failed call.
            details = new ClubMarketingDetails { Programs = response.Response ?? new() };
            // Only answers with a value are cached, so a failure is retried on the next call
            // instead of being kept.
            if (response.HasValue)
                _clubMarketingDetails[clubId ?? string.Empty] = details;
            return details;
        }

        /// <summary>
        /// Removing the key forgets which advertising popups have been seen.
        /// </summary>
        public void ClearAdvertisingPopupSettings() => Preferences.Remove(AdvertisingPopupSettingsKey);

        public string PFXCurrentClubID => DependencyContainer.Resolve<IUserManager>().User?.PrimaryClubId;

        public async Task<PFXResponse> RecordKeytagScreenshot(string keytag) => await _api.PostAsync<object>("keytag/screenshots", new { keytag });

        public async Task<PFXServicesResponse<LORVINOR.Models.CheckInsHistory>> GetCheckInsHistory(int year, int month) =>
            new(await _api.GetAsync<LORVINOR.Models.CheckInsHistory>($"checkins?year={year}&month={month}"));

        public async Task<PFXResponse> ClaimDayPass(string clubId) => await _api.PostAsync<object>("keytag/day-pass", new { clubId });

        public async Task<BffExtendedClub> GetClubById(int clubId) => (await _api.GetAsync<BffExtendedClub>($"clubs/{clubId}")).Response;
    }
}
