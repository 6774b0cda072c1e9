using Newtonsoft.Json;

namespace LORVINOR.Core.ServiceRequests
{
    /// <summary>
    /// A request whose answer may be kept: with a cache key, a kept answer is taken before the request
    /// runs, and a good answer is kept for the next time.
    /// </summary>
    public class ServiceRequest<T> where T : ICachingResponse
    {
        static readonly Dictionary<string, string> Cache = new();
        string _cacheKey;

        public ServiceRequest<T> CacheFirst(string cacheKey)
        {
            _cacheKey = cacheKey;
            return this;
        }

        public async Task<T> ExecuteAsync(Func<Task<T>> request)
        {
            lock (Cache)
                if (_cacheKey is not null && Cache.TryGetValue(_cacheKey, out var kept))
                    return JsonConvert.DeserializeObject<T>(kept);

            var response = await request();
            if (_cacheKey is not null && response.Error is null)
                lock (Cache)
                    Cache[_cacheKey] = JsonConvert.SerializeObject(response);
            return response;
        }
    }

    public interface ICachingResponse
    {
        Exception Error { get; }
    }

    /// <summary>
    /// A request's answer, or the error it failed with.
    /// </summary>
    public class CachingResponse<T> : ICachingResponse
    {
        [JsonConstructor]
        public CachingResponse(T data)
        {
            Data = data;
        }

        public CachingResponse(Exception error)
        {
            Error = error;
        }

        public T Data { get; }

        [JsonIgnore]
        public Exception Error { get; }
    }
}
