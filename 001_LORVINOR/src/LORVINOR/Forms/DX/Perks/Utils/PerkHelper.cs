namespace LORVINOR.Forms.DX.Perks.Utils;

public static class PerkHelper
{
    /// <summary>
    /// The part of the text that matches the query, as the text writes it; null when none does.
    /// </summary>
    public static string SearchMatchingSubstring(string text, string query)
    {
        var index = string.IsNullOrEmpty(query) ? -1 : text?.IndexOf(query, StringComparison.OrdinalIgnoreCase) ?? -1;
        return index < 0 ? null : text.Substring(index, query.Length);
    }
}

/// <summary>
/// How a page opens: in place of the current page (named by its view model) or above it.
/// </summary>
public class NavigationOptions
{
    public bool ReplaceCurrentPage { get; set; }

    public bool RemoveCurrentPage { get; set; }

    public string CurrentPageToReplace { get; set; }
}
