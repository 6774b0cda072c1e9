using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Upgrade
{
    /// <summary>
    /// The membership the member is being offered.
    /// </summary>
    public interface IMembershipOffers
    {
        MembershipOffer SelectedMembership { get; }
    }

    /// <summary>
    /// The subscriptions the upgrade offers.
    /// </summary>
    public interface ISubscriptionOfferServices
    {
    }
}
