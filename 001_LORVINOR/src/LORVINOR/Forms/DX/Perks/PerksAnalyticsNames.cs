/*
 * Holds the fixed analytics names used by the perks screens: event names, screen names, event
 * property names, cache keys and values. It also holds one helper that sends a membership
 * call-to-action event.
 */
namespace LORVINOR.Forms.DX.Perks;

public static class AnalyticsEvents
{
    public const string PerkClick = "Perk Click";
}

public static class AnalyticsScreens
{
    public const string PerkDetails = "Perk Details";
}

public static class AnalyticsEventProperties
{
    public const string CTA = "CTA";

    public const string MembershipCTAContext = "Membership CTA Context";
}

/// <summary>
/// These are key names for a cache, distinct from the event property names above.
/// </summary>
public static class AnalyticsCacheKeys
{
    public const string PerkClickCTASource = "PerkClickCTASource";

    public const string PerkClickPerkID = "PerkClickPerkID";

    public const string IntroCardPerkClickPerkName = "IntroCardPerkClickPerkName";
}

public static class AnalyticsEventValues
{
    public const string Perks = "Perks";

    public const string PerkJoinToday = "Join Today";
}

/// <summary>
/// The helper sends one event whose name is the ctaProperty argument, which is also used as a
/// property key. The context is recorded under both contextProperty and sourceKey, and the perk id
/// and name are always sent as null. Keys that coincide overwrite earlier entries in the
/// initializer, and a null key throws.
/// </summary>
public static class PerkAnalyticsHelper
{
    /// <summary>
    /// A visitor's tap on a membership call to action of the perks, with where it came from.
    /// </summary>
    public static void TrackMembershipCTA(string ctaProperty, string contextProperty, string sourceKey, string perkIdKey,
        string perkNameKey, string context, string cta) =>
        BradeNor.Analytics.TrackEvent(ctaProperty, new Dictionary<string, object>
        {
            [ctaProperty] = cta,
            [contextProperty] = context,
            [sourceKey] = context,
            [perkIdKey] = null,
            [perkNameKey] = null
        });
}
