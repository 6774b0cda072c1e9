using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor
{
    /// <summary>
    /// Knows whether the member owes a past-due balance, and keeps what the backend last answered about it.
    /// </summary>
    public partial interface IOverdueBalanceManager
    {
        /// <summary>
        /// Tells the member about a past-due balance, if they have one; answers whether they have.
        /// </summary>
        Task<bool> CheckIfOverdueBalanceAndOpenPageAsync();

        /// <summary>
        /// Checks the member's balance now and tells them what is past due, if anything.
        /// </summary>
        Task StartMonitoringOverdueBalance();

        /// <summary>
        /// The last overdue payments the backend answered; null until they are asked for, when the call
        /// failed, or when nothing is overdue.
        /// </summary>
        PfxOverduePayments CachedOverduePayments { get; }

        /// <summary>
        /// Whether the last answer had a draft pending.
        /// </summary>
        bool PendingDraftOnCache { get; }

        /// <summary>
        /// Asks the backend for the overdue payments and keeps the answer.
        /// </summary>
        Task<PFXServicesResponse<PfxOverduePayments>> GetCachedOverduePaymentsAsync();
    }
}
