namespace LORVINOR.Forms.DX.Perks.Utils;

public static class PerkExtensions
{
    /// <summary>
    /// Whether nothing is there: no list, or a list without items.
    /// </summary>
    public static bool IsEmpty<T>(this IEnumerable<T> source) => source is null || !source.Any();
}
