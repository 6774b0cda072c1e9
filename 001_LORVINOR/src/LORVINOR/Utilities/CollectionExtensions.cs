using Microsoft.Maui.Dispatching;
using Serilog;

namespace LORVINOR.Utilities
{
    public static class CollectionExtensions
    {
        public static bool TryGetFirst<T>(this IEnumerable<T> source, Func<T, bool> predicate, out T first)
        {
            foreach (var item in source)
            {
                if (predicate(item))
                {
                    first = item;
                    return true;
                }
            }
            first = default;
            return false;
        }

        /// <summary>
        /// Adds the item unless the collection already holds one that matches.
        /// </summary>
        public static void AddIfNew<T>(this ICollection<T> source, T item, Func<T, bool> exists)
        {
            if (!source.Any(exists))
                source.Add(item);
        }

        public static void RemoveAll<T>(this ICollection<T> source, Func<T, bool> predicate)
        {
            foreach (var item in source.Where(predicate).ToList())
                source.Remove(item);
        }
    }

    /// <summary>
    /// The dispatcher of the app's UI thread.
    /// </summary>
    public static class DeviceDispatcher
    {
        public static IDispatcher Current => Application.Current?.Dispatcher;
    }

    public static class LoggerExtensions
    {
        public static void Exception(this ILogger logger, Exception exception, string message) => logger.Error(exception, message);
    }
}
