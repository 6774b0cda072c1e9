using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The account holder: their club and their membership's plan.
        /// </summary>
        MainUser MainUser { get; }
    }

    public partial class UserManager
    {
        public MainUser MainUser => new(User?.PrimaryClubId, new MainUserMembership(CurrentUserDetails?.MembershipInformation?.PlanName));
    }

    public record MainUser(string UserClubId, MainUserMembership UserMembership);

    /// <summary>
    /// A membership by its plan's name (Classic, Black Card).
    /// </summary>
    public record MainUserMembership(string Membership);

    public static class MembershipNames
    {
        /// <summary>
        /// The plan's type, by its name with the spaces left out (Black Card: BlackCard); Unknown for another.
        /// </summary>
        public static MembershipType ToMembershipType(this string plan) =>
            Enum.TryParse<MembershipType>(plan?.Replace(" ", string.Empty), true, out var type) ? type : MembershipType.Unknown;

        /// <summary>
        /// Whether the plan is a Black Card one (for life or evolving with its member).
        /// </summary>
        public static bool IsBlackCardLifeTimeOrEvolution(this MembershipType type) => type is MembershipType.BlackCard or MembershipType.BlackCardPlus;
    }

    public static class PFXBenefits
    {
        /// <summary>
        /// The club with that id, in full.
        /// </summary>
        public static Task<BffExtendedClub> GettingClubDetails(this IPFX pfx, string clubId) => pfx.ClubsService.GetExtendedClubById(clubId);

        /// <summary>
        /// The banners the app shows and where they lead: the member's refer-a-friend link.
        /// </summary>
        public static async Task<PFXBannersResponse> GetPFXBanners(this IPFX pfx)
        {
            var referral = await pfx.GetReferral();
            return new PFXBannersResponse(referral.HasValue, new PFXBanners(referral.HasValue
                ? [new PFXBanner(BannerPosition.ReferAFriend, referral.Response.ReferralLink)]
                : []));
        }
    }

    public record PFXBannersResponse(bool Success, PFXBanners Data);

    public record PFXBanners(List<PFXBanner> Banners);

    public record PFXBanner(string Position, string Url);

    /// <summary>
    /// Where a banner shows.
    /// </summary>
    public static class BannerPosition
    {
        public const string ReferAFriend = nameof(ReferAFriend);
    }
}
