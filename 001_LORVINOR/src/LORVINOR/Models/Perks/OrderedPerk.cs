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
    }
}
