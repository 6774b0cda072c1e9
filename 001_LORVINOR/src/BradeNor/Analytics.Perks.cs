/*
 * Sends the perks results page's appearance to analytics, with the search query and the number of
 * results.
 */
namespace BradeNor;

public static partial class Analytics
{
    public static void TrackPerksResultsPageAppearedEvent(string query, int resultsCount) =>
        TrackEvent("Perks Results Page Appeared", new Dictionary<string, object> { ["query"] = query, ["results"] = resultsCount });
}
