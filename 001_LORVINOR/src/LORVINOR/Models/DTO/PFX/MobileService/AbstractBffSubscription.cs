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

    /// <summary>
    /// The digital membership the backend created from a purchase, with its order.
    /// </summary>
    public class BffDigitalMembershipCreatedResponse : AbstractBffSubscription
    {
        public string OrderId { get; set; }
    }
}
