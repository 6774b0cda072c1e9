using MonkeyCache;

namespace LORVINOR.Core.Interfaces.Cache
{
    /// <summary>
    /// What the app keeps on the device between starts.
    /// </summary>
    public interface ICacheService
    {
        /// <summary>
        /// Whether the member already confirmed the action for this item.
        /// </summary>
        Task<bool> GetConfirmation(string id);

        Task SetConfirmation(string id);
    }

    public class CacheService : ICacheService
    {
        static string ConfirmationKey(string id) => $"confirmation_{id}";

        public Task<bool> GetConfirmation(string id) => Task.FromResult(!Barrel.Current.IsExpired(ConfirmationKey(id)));

        public Task SetConfirmation(string id)
        {
            Barrel.Current.Add(ConfirmationKey(id), true, TimeSpan.FromDays(365));
            return Task.CompletedTask;
        }
    }
}
