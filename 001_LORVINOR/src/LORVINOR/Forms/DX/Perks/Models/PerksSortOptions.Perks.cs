using LORVINOR.Core.Extensions;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Models
{
    public static class PerksSortOptionsExtensions
    {
        extension(PerksSortOptions sortOption)
        {
            /// <summary>
            /// What the perks are ordered by: the perks' own order (recommended, newest) or a shuffle,
            /// else the name of the tile's property they are ordered by.
            /// </summary>
            public string ValueForSort => sortOption switch
            {
                PerksSortOptions.Newest or PerksSortOptions.ByDateDescending => nameof(PerksSortOptions.Newest),
                PerksSortOptions.Recommended or PerksSortOptions.ByPopularityDescending => nameof(PerksSortOptions.Recommended),
                PerksSortOptions.Random => nameof(PerksSortOptions.Random),
                PerksSortOptions.ByDateAscending => nameof(PerkTileViewModel.AddedAt),
                PerksSortOptions.ByPopularityAscending => nameof(PerkTileViewModel.Popularity),
                PerksSortOptions.A_Z => nameof(PerkTileViewModel.Title),
                PerksSortOptions.Expiring => nameof(PerkTileViewModel.ExpiresAt),
                _ => nameof(PerksSortOptions.Recommended)
            };

            /// <summary>
            /// The list names the sort above it, except for no sort at all.
            /// </summary>
            public bool ShowHeader => sortOption != PerksSortOptions.None;

            public string DisplayName => sortOption.GetDisplayText();

            public string ToDescription() => sortOption.GetDisplayText();
        }
    }

    /// <summary>
    /// The sorts the filter and sort page knows by their keys.
    /// </summary>
    public static class DefaultPerksSortingOptions
    {
        public static PerksSortOptions Recommended => PerksSortOptions.Recommended;

        public static PerksSortOptions Newest => PerksSortOptions.Newest;

        public static PerksSortOptions Random => PerksSortOptions.Random;

        public static string DefaultSortDisplayName => PerksSortOptions.Recommended.GetDisplayText();
    }
}
