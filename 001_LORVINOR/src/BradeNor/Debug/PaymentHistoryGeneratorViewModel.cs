/*
 * Debug view model that gathers generator inputs through write-only properties and manages the
 * per-year billing history cache. SaveToCache appends records to the cached history for a year, or
 * stores a new history when none is cached. ClearCacheIfNeed empties the cached histories for the
 * previous, current and next year once. It records that in Preferences so later calls return
 * early, then calls GenerateMembershipDates with the chosen start date.
 */
using LORVINOR.Core.Interfaces.Cache;
using LORVINOR.Forms;
using LORVINOR.Models;

namespace BradeNor.Debug;

public class PaymentHistoryGeneratorViewModel : ViewModelBase
{
    /// <summary>
    /// When this preference is true, ClearCacheIfNeed skips clearing.
    /// </summary>
    private const string ClearCacheKey = "PFX.Membership.BillingHistory.SkipClear";
    
    private readonly ICacheService _cacheService;

    private string paymentHistoryCount;
    private string amount;
    private DateTime startDate;
    private bool primary;
    private bool secondary;
    private bool overdue;

    public string PaymentHistoryCount { set => paymentHistoryCount = value; }
    public string Amount { set => amount = value; }
    public DateTime StartDate { set => startDate = value; }
    public bool Primary { set => primary = value; }
    public bool Secondary { set => secondary = value; }
    public bool Overdue { set => overdue = value; }

    public Command GeneratePaymentHistoryCommand { get; }

    private void GenerateMembershipDates(DateTime sinceDate)
    {
    }
    public void GeneratePaymentMethod()
    {
    }

    private async void SaveToCache(int year, List<BillingHistoryModel> records)
    {
        var cache = await _cacheService.GetData<BillingHistory>(BillingHistoryCache.Key(year));
        // Records are added in place only when both the cached data and its transaction list
        // exist; with no cached data, a new history wrapping the records is written instead.
        cache.Data?.BillingTransactions?.AddRange(records);

        await _cacheService.SetData(
            BillingHistoryCache.Key(year),
            cache.Data ?? new BillingHistory { BillingTransactions = records },
            DateTime.Now);
    }

    private async void ClearCacheIfNeed()
    {
        if (Preferences.ContainsKey(ClearCacheKey) && Preferences.Get(ClearCacheKey, false))
        {
            return;
        }

        // Example: in year N, keys are built for N-1, N and N+1.
        var years = new[]
        {
            DateTime.Now.AddYears(-1).Year.ToString(),
            DateTime.Now.Year.ToString(),
            DateTime.Now.AddYears(1).Year.ToString()
        };

        foreach (var year in years)
        {
            var key = BillingHistoryCache.Key(year);
            var dataContainer = await _cacheService.GetData<BillingHistory>(key, new CancellationTokenSource().Token);
            dataContainer.Data = new BillingHistory();

            await _cacheService.SetData(key, dataContainer.Data, DateTime.Now);
        }

        // Persisting the flag means the clear runs once, until the preference is removed.
        Preferences.Set(ClearCacheKey, true);
        GenerateMembershipDates(startDate);
    }
}
