/*
 * Fetches the overdue payments and keeps the last result for later reads such as
 * PendingDraftOnCache.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor.Services
{
    public partial class OverdueBalanceManager : IOverdueBalanceManager
    {
        static IPFX Pfx => DependencyContainer.Resolve<IPFX>();

        public PfxOverduePayments CachedOverduePayments { get; private set; }

        public bool PendingDraftOnCache => CachedOverduePayments?.PendingDraft == true;

        public async Task<PFXServicesResponse<PfxOverduePayments>> GetCachedOverduePaymentsAsync()
        {
            var response = await Pfx.GetOverduePaymentsAsync().ConfigureAwait(false);
            // A failed request clears the cache to null, so PendingDraftOnCache then reads false
            // instead of an older value.
            CachedOverduePayments = response.IsSuccess ? response.PFXResponseContent : null;
            return response;
        }
    }
}
