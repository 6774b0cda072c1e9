namespace LORVINOR.Core
{
    /// <summary>
    /// The marketing cloud's names for where the app offers something to the member.
    /// </summary>
    public static class PFMarketingCloud
    {
        /// <summary>
        /// The offers' entry points (an upgrade offered from the perks, …).
        /// </summary>
        public static class Tactic
        {
            public const string Perks = "Perks";
        }
    }
}
