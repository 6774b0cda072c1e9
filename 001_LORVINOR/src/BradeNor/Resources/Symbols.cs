namespace BradeNor.Resources;

/// <summary>
/// The names of the symbol icons the app's benefit rows show.
/// </summary>
public static class Symbols
{
    public const string Instagram = "symbol_instagram";
    public const string Basket = "symbol_basket";
    public const string Watch = "symbol_watch";
    public const string Ticket = "symbol_ticket";
    public const string AnalyticsHorizontal = "symbol_analytics_horizontal";
    public const string MedalOutline = "symbol_medal_outline";
    public const string Tier = "symbol_tier";
    public const string Trophy = "symbol_trophy";
}
