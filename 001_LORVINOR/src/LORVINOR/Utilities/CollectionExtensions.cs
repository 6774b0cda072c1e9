using Microsoft.Maui.Dispatching;
using Serilog;

namespace LORVINOR.Utilities
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The index of the first item that meets the predicate; null when none does.
        /// </summary>
        public static int? IndexOf<T>(this IList<T> source, Func<T, bool> predicate)
        {
            for (var i = 0; i < source.Count; i++)
                if (predicate(source[i]))
                    return i;
            return null;
        }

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

namespace LORVINOR.Utilities
{
    /// <summary>
    /// Scrolls asked of a page's view model, which its page carries out.
    /// </summary>
    public static class ListViewItemFactory
    {
        /// <summary>
        /// The list's items, each prepared for the list first.
        /// </summary>
        public static SmartObservableCollection<T> Create<T>(IEnumerable<T> items, Action<T> prepare)
        {
            var list = items.ToList();
            list.ForEach(prepare);
            return new SmartObservableCollection<T>(list);
        }
    }

    public static class ScrollExtensions
    {
        public static event Action<object, bool> ScrollRequested;

        public static void RequestScrollTo(object viewModel, bool animated) => ScrollRequested?.Invoke(viewModel, animated);
    }
}
