namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A subscription plan the member can buy in the app: its store product and the name it shows.
    /// </summary>
    public abstract class AbstractBffSubscription
    {
        public string productId { get; set; }

        public string displayName { get; set; }
    }
}
