using Newtonsoft.Json;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A partner's perk as the backend lists it. An inactive perk (one the member's plan, or a
    /// visitor, can't redeem) comes without its promo code and redemption link.
    /// </summary>
    public class BffPerk
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Image { get; set; }

        public string BusinessImage { get; set; }

        public List<string> Categories { get; set; } = new();

        public bool IsBlackCard { get; set; }

        public bool IsFeatured { get; set; }

        public bool IsNew { get; set; }

        /// <summary>
        /// The quick filter the perk falls under (Trending, New, LimitedTime, BlackCardOnly).
        /// </summary>
        public string Type { get; set; }

        public DateTime AddedAt { get; set; }

        public DateTime? ExpiresAt { get; set; }

        public string Amount { get; set; }

        public string StrikethroughAmount { get; set; }

        public string DiscountPercent { get; set; }

        public string PromoCode { get; set; }

        [JsonProperty("redemptionUrl")]
        public string ExternalRedemptionUrl { get; set; }

        public string LegalDisclaimer { get; set; }

        public bool Inactive { get; set; }

        /// <summary>
        /// The perk's place in the partners' order.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// How many members redeemed the perk.
        /// </summary>
        public int Popularity { get; set; }

        /// <summary>
        /// The groups the filter and sort page filters perks by: the life stages and sizes the perk
        /// is for, whether a partner offers it and whether it is current.
        /// </summary>
        public List<string> LifeStage { get; set; } = new();

        public List<string> Size { get; set; } = new();

        public bool IsPartnerPerk { get; set; }

        public bool IsCurrentDog { get; set; }
    }

    /// <summary>
    /// A category the perks are grouped in.
    /// </summary>
    public class BffPerkCategory
    {
        public const string TrendingCategory = "trending";

        public string Id { get; set; }

        public string IdKey { get; set; }

        public string Name { get; set; }

        public string Icon { get; set; }

        public string DisplayName => Name;

        public string FormattedName => Name?.ToUpperInvariant();
    }
}
