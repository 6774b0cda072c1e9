namespace LORVINOR.Core.Interfaces.Cache
{
    /// <summary>
    /// The cache keys of the billing history, one a year.
    /// </summary>
    public static class BillingHistoryCache
    {
        public static string Key(object year) => $"PFX.Membership.BillingHistory.{year}";
    }

    /// <summary>
    /// What the cache holds under a key; Data is null when it holds nothing there.
    /// </summary>
    public class CacheData<T>
    {
        public T Data { get; set; }
    }
}
