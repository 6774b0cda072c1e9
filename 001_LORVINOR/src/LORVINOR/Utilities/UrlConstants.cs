/*
 * Builds each benefit page link at compile time by appending a fixed path segment to one shared
 * base address. All the links therefore change together when the base changes. The base already
 * ends with a slash, so each segment is added without one, as with Benefits plus "shop".
 */
namespace LORVINOR.Utilities
{
    /// <summary>
    /// The member site's pages about each benefit of the app-only subscription.
    /// </summary>
    public static class UrlConstants
    {
        const string Benefits = "https://www.example.com/digital-membership/";

        public const string FidelityUpgradeBenefitInstagramUrl = Benefits + "instagram";
        public const string FidelityUpgradeBenefitDigitalEcomProductsUrl = Benefits + "shop";
        public const string FidelityUpgradeBenefitWearablesUrl = Benefits + "wearables";
        public const string FidelityUpgradeBenefitTicketsUrl = Benefits + "tickets";
        public const string FidelityUpgradeBenefitPgtaUrl = Benefits + "stats";
        public const string FidelityUpgradeBenefitChallengesUrl = Benefits + "challenges";
        public const string FidelityUpgradeBenefitLeaguesUrl = Benefits + "leagues";
        public const string FidelityUpgradeBenefitLeaderboardUrl = Benefits + "leaderboard";
    }
}
