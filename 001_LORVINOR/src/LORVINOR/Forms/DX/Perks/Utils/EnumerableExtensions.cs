namespace LORVINOR.Forms.DX.Perks.Utils;

public static class EnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        foreach (var item in items)
            action(item);
    }

    /// <summary>
    /// The items joined with commas; none gives an empty text.
    /// </summary>
    public static string QuietJoin<T>(this IEnumerable<T> items) => items is null ? string.Empty : string.Join(",", items);
}

public static class PerkCategoryExtensions
{
    /// <summary>
    /// Whether the perk's categories hold the category with that id.
    /// </summary>
    public static bool ContainsBffCategory(this IEnumerable<string> categories, string categoryId) =>
        categories?.Contains(categoryId) == true;
}

/// <summary>
/// The perks' categories as the perks service last loaded them.
/// </summary>
public static class DxPerksUtil
{
    public static List<LORVINOR.Models.DTO.PFX.MobileService.BffPerkCategory> GetBffPerkCategories() => PerksService.Categories;
}
