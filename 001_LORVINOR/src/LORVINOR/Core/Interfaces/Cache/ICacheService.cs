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

        /// <summary>
        /// Keeps the data under the key until the given time.
        /// </summary>
        Task SetData<T>(string key, T data, DateTime expiresAt);

        /// <summary>
        /// The data kept under the key, while it has not expired.
        /// </summary>
        Task<CacheData<T>> GetData<T>(string key, CancellationToken token = default);

        /// <summary>
        /// The value kept under the key; a new one, then kept, when there is none.
        /// </summary>
        T GetOrCreate<T>(string key) where T : new();

        void Remove(string key);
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

        public Task SetData<T>(string key, T data, DateTime expiresAt)
        {
            // The cache counts expiry from now, which cannot reach past the last date: a later time
            // (DateTime.MaxValue) keeps the data for a hundred years.
            var until = expiresAt < DateTime.Now.AddYears(100) ? expiresAt : DateTime.Now.AddYears(100);
            Barrel.Current.Add(key, data, until - DateTime.Now);
            return Task.CompletedTask;
        }

        public Task<CacheData<T>> GetData<T>(string key, CancellationToken token = default) =>
            Task.FromResult(new CacheData<T> { Data = Barrel.Current.IsExpired(key) ? default : Barrel.Current.Get<T>(key) });

        public T GetOrCreate<T>(string key) where T : new()
        {
            if (!Barrel.Current.IsExpired(key))
                return Barrel.Current.Get<T>(key);
            var value = new T();
            Barrel.Current.Add(key, value, TimeSpan.FromDays(365));
            return value;
        }

        public void Remove(string key) => Barrel.Current.Empty(key);
    }
}
