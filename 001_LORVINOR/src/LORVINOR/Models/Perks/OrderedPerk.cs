using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Models.Perks
{
    /// <summary>
    /// A perk as the app shows it.
    /// </summary>
    public class Perk
    {
        public Perk(BffPerk perk)
        {
            Item = perk;
        }

        /// <summary>
        /// The perk as the backend sent it.
        /// </summary>
        public BffPerk Item { get; }

        public string Id => Item.Id;

        public string Title => Item.Title;

        public string DisplayName => Item.Title;

        public string Description => Item.Description;

        public string ImageGuid => Item.Image;

        public bool IsBlackCard => Item.IsBlackCard;

        public bool IsNew => Item.IsNew;

        public List<string> Categories => Item.Categories;

        /// <summary>
        /// The perk's first category.
        /// </summary>
        public string Category => Item.Categories.FirstOrDefault();
    }

    /// <summary>
    /// A perk in its place of the partners' order, with its price.
    /// </summary>
    public class OrderedPerk
    {
        public Perk Perk { get; set; }

        public int Order => Perk.Item.Order;

        public string Amount => Perk.Item.Amount;

        public string StrikethroughAmount => Perk.Item.StrikethroughAmount;

        public string DiscountPercent => Perk.Item.DiscountPercent;

        public List<string> Categories => Perk.Categories;

        public string DigitalExperiences => Perk.Item.Type;

        /// <summary>
        /// A tile that stands in a row of perks for no perk of a partner (explore all, no perks, rejoin).
        /// </summary>
        public bool IsPlaceholder { get; private init; }

        /// <summary>
        /// The last tile of the home's perks: it leads to all of them.
        /// </summary>
        public static OrderedPerk CreateStarterPerk() => Placeholder("starter", BradeNor.Resources.Strings.Perks_ExploreAllPerks);

        public static OrderedPerk CreateNoPerksAvailablePerk() => Placeholder("no-perks", BradeNor.Resources.Strings.Perks_NoPerksAvailable);

        public static OrderedPerk CreateResubscribePerk() => Placeholder("resubscribe", BradeNor.Resources.Strings.Perks_Resubscribe);

        static OrderedPerk Placeholder(string id, string title) =>
            new() { Perk = new Perk(new BffPerk { Id = id, Title = title }), IsPlaceholder = true };
    }
}
