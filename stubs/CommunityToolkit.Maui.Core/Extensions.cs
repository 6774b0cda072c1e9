// Stands in for CommunityToolkit.Maui.Core's collection extensions: an action run on each item.
namespace CommunityToolkit.Maui.Core.Extensions;

public static class CollectionExtensions
{
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        foreach (var item in items.ToList())
            action(item);
    }
}
