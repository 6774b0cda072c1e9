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

namespace LORVINOR.Forms.DX.Upgrade
{
    /// <summary>
    /// The member's memberships, as the upgrade reads them.
    /// </summary>
    public interface IMemberships
    {
    }

    /// <summary>
    /// Whether a member's subscription may take an offer.
    /// </summary>
    public interface IMemberSubscriptionOffersCheckServices
    {
    }

    /// <summary>
    /// Whether the member's area is one the upgrade is sold in.
    /// </summary>
    public interface ICheckArea
    {
    }

    /// <summary>
    /// The link the member came to the upgrade by.
    /// </summary>
    public interface IDeeplinkDataService
    {
    }

    /// <summary>
    /// The member's membership as the plan review reads it.
    /// </summary>
    public interface IMembershipServices
    {
    }

    /// <summary>
    /// The marketing campaigns the member is in.
    /// </summary>
    public interface ICampaignResponsysService
    {
    }
}
