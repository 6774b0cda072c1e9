namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Values the app keeps while it runs, and the content pages it knows (name to address).
    /// </summary>
    public interface ICacheService
    {
        IReadOnlyDictionary<string, string> Pages { get; }

        bool FaqAvailable { get; }

        bool MissionAvailable { get; }

        object CurrentPage { get; }

        T GetObject<T>(string key);

        void SetObject(string key, object value);

        Task SetObjectAsync(string key, object value);
    }
}
