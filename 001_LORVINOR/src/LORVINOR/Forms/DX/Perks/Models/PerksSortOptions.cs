/*
 * Perk sort options; None is 0 and carries no attribute, while Relevance through
 * ByPopularityAscending each name the string resource of their label through EnumHelper.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms.DX.Perks.Models
{
    public enum PerksSortOptions
    {
        None = 0,

        [EnumHelper(StringResourceId = "Perks_SortTypeRelevance")]
        Relevance,

        [EnumHelper(StringResourceId = "Perks_SortTypeRecommended")]
        Recommended,

        [EnumHelper(StringResourceId = "Perks_SortTypeNewest")]
        Newest,

        [EnumHelper(StringResourceId = "Perks_SortTypeExpiring")]
        Expiring,

        [EnumHelper(StringResourceId = "Perks_SortTypeAZ")]
        A_Z,

        [EnumHelper(StringResourceId = "Perks_SortTypeZA")]
        Z_A,

        /// <summary>
        /// Shares Newest's string resource ID, so a lookup by that ID gives both options the same
        /// text.
        /// </summary>
        [EnumHelper(StringResourceId = "Perks_SortTypeNewest")]
        ByDateDescending,

        [EnumHelper(StringResourceId = "Perks_SortTypeOldest")]
        ByDateAscending,

        [EnumHelper(StringResourceId = "Perks_SortTypeMostPopular")]
        ByPopularityDescending,

        [EnumHelper(StringResourceId = "Perks_SortTypeLeastPopular")]
        ByPopularityAscending,

        /// <summary>
        /// Random and every option after it carry no EnumHelper attribute.
        /// </summary>
        Random,

        PointsCostLowestFirst,

        PointsCostHighestFirst,

        EndingSoon,

        StartingSoon,

        RecentlyAdded
    }
}
