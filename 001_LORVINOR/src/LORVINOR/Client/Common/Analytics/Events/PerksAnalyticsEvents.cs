/*
 * Declares the perks analytics events and the property bags they carry. Each event passes its
 * property sources to AnalyticsEvent. The property classes hold banner and call-to-action details,
 * and the perk tile and carousel subclasses add their own fields.
 */
using LORVINOR.Client.Common.Analytics.Core;
using LORVINOR.Client.Common.Analytics.Interfaces;

namespace LORVINOR.Client.Common.Analytics.Events.Perks
{
    /// <summary>
    /// A slide of the featured perks' carousel came into view.
    /// </summary>
    public class PerksCarouselTile_Destination_Segment_OpenEvent(params IEventPropertySource[] sources) : AnalyticsEvent(sources);

    /// <summary>
    /// A tap on a perk's tile or banner.
    /// </summary>
    public class BannerCta_Click(params IEventPropertySource[] sources) : AnalyticsEvent(sources);

    public class BannerProperties : IEventProperty
    {
        /// <summary>
        /// The banners' indices, ids and names are parallel lists, while BannerPosition holds one
        /// position.
        /// </summary>
        public List<int> BannerIndicesList { get; set; }
        public List<string> BannerIds { get; set; }
        public List<string> BannerNames { get; set; }
        public int BannerPosition { get; set; }
    }

    public class CtaProperties : IEventProperty
    {
        public string ComponentId { get; set; }
        public string ComponentRenderingId { get; set; }
        public string ModuleName { get; set; }
        public string SegmentName { get; set; }
        public AnalyticsComponentType ComponentType { get; set; }
        public string Destination { get; set; }
    }

    public class GAPerkPromoTileCtaProperties : CtaProperties
    {
        public string PerkId { get; set; }
        public string PerkName { get; set; }
        public int Position { get; set; }
    }

    public class CarouselTileCtaClickProperties : CtaProperties
    {
        public int SegmentPosition { get; set; }
        public string CtaLabel { get; set; }
    }

    public static class PerkCategoryNames
    {
        /// <summary>
        /// The display name and the id of the same all-perks category.
        /// </summary>
        public const string ExploreAllPerks = "Explore All Perks";
    }

    public static class PerkCategoryId
    {
        public const string ExploreAllPerks = "explore_all_perks";
    }
}
