/*
 * Filters perks by chained conditions and lazily resolves the trending category id. Filtering
 * starts from the source and narrows it once for each selected group. Perks must match at least
 * one selected type and at least one selected category, so matching is OR within a group and AND
 * across groups.
 */
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.Utils
{
    public static class PerksUtility
    {
        public static IEnumerable<OrderedPerk> FilterPerks(PerksFiltersOptions options)
        {
            // The result stays a deferred query, so the selections are read only when the caller
            // enumerates it.
            var filteredPerks = options.Source;

            if (options.SelectedTypes != null)
            {
                var types = options.SelectedTypes;
                // Perks whose experiences map to no filter type are dropped whenever a type filter
                // is active.
                filteredPerks = filteredPerks.Where(x => DigitalExperience.GetPerkCardFilterType(x.DigitalExperiences) != null && types.Contains(DigitalExperience.GetPerkCardFilterType(x.DigitalExperiences).Value));
            }

            if (options.SelectedCategoriesIds != null)
            {
                var categories = options.SelectedCategoriesIds;
                // Keeps a perk if any of its categories is among the selected ids; for example,
                // categories {a, b} against selection {b, c} match.
                filteredPerks = filteredPerks.Where(x => x.Categories.Any(n => categories.Contains(n)));
            }

            return filteredPerks;
        }

        #region Ids

        /// <summary>
        /// Computed on first access and cached; if the category list is null or has no trending
        /// entry, the empty string is cached and never retried.
        /// </summary>
        private static readonly Lazy<string> _trendingCategoryIdLazy = new
        (
            () => DxPerksUtil.GetBffPerkCategories()?.FirstOrDefault(x => x.IdKey == BffPerkCategory.TrendingCategory)?.Id ?? string.Empty
        );

        public static string TrendingCategoryId => _trendingCategoryIdLazy.Value;

        #endregion

        public static class PerkLabel
        {
            // Days parameter constants
            private const int DefaultNewForXDays = 2;
            private const int LimitedPerkDays = 7;
            private const int ExpiringInXDays = 2;
        }
    }
}
