namespace LORVINOR.Forms.DX.Perks;

public static class AnalyticsEvents
{
    public const string PerkClick = "Perk Click";
}

public static class AnalyticsScreens
{
    public const string PerkDetails = "Perk Details";
}
