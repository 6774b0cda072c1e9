/*
 * Refreshes the shared membership cache and, when the member owes a past-due amount, shows an
 * alert with that amount.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services.Core.Portal;
using BradeNor.Resources;

namespace BradeNor.Services
{
    public partial class OverdueBalanceManager : IOverdueBalanceManager
    {
        /// <summary>
        /// The past-due balance comes with the member's membership from the backend.
        /// </summary>
        public async Task<bool> CheckIfOverdueBalanceAndOpenPageAsync()
        {
            await PortalMembershipCache.Shared.Refresh();
            var balance = PortalMembershipCache.Shared.Membership?.PastDueBalance ?? 0;
            // A missing membership counts as zero, so it shows no alert and returns false.
            if (balance <= 0)
                return false;
            // The amount is always formatted as US dollars whatever the device culture, e.g. 12.5
            // shows as $12.50. The alert runs on the main thread.
            await MainThread.InvokeOnMainThreadAsync(() => DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(
                Strings.OutstandingBalance_InvoiceDescription_OtherFee, string.Format(Strings.FeeStringFormat, balance.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))), Strings.OK, false, this));
            return true;
        }

        /// <summary>
        /// Monitoring is this one check; nothing here repeats it.
        /// </summary>
        public Task StartMonitoringOverdueBalance() => CheckIfOverdueBalanceAndOpenPageAsync();
    }
}
