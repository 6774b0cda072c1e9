namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// Whether the backend lets the member upgrade their plan.
    /// </summary>
    public class UpgradeEligibilityResponseModel
    {
        public bool CanUpgrade { get; set; }
    }

    /// <summary>
    /// The products the member can subscribe to.
    /// </summary>
    public enum SubscriptionProductType
    {
        MilaBex
    }

    /// <summary>
    /// The codes of the channels an offer is sold through.
    /// </summary>
    public static class TenantCodes
    {
        public const string WEB_TO_MOBILE = "WEB_TO_MOBILE";
        public const string MILABEX = "MILABEX";
        public const string SOLRIFEN = "SOLRIFEN";
    }

    /// <summary>
    /// The offers of a product the member can subscribe to.
    /// </summary>
    public class SubscriptionConfiguration
    {
        /// <summary>
        /// The id of the configuration's description: the app's text of its call to action.
        /// </summary>
        public string MasterDescId { get; set; }

        public List<SubscriptionOffer> Offers { get; set; } = new();
    }

    public class SubscriptionOffer
    {
        public string Code { get; set; }

        public string ProductId { get; set; }

        public string Name { get; set; }

        public decimal MonthlyFee { get; set; }

        public decimal AnnualFee { get; set; }

        public List<string> Benefits { get; set; } = new();
    }

    /// <summary>
    /// The membership agreement of an offer, which the member accepts to take it.
    /// </summary>
    public class BffAgreement
    {
        public string ProductId { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// The web page where the member verifies their identity.
    /// </summary>
    public class IdvLink
    {
        public string Link { get; set; }
    }
}
