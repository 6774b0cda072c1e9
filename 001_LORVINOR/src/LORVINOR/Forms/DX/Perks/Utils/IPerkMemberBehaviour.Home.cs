using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;

namespace LORVINOR.Forms.DX.Perks.Utils
{
    public partial interface IPerkMemberBehaviour
    {
        /// <summary>
        /// Whether the member belongs to a club whose perks are flash-fit deals.
        /// </summary>
        bool IsFFPerkClubMember();

        /// <summary>
        /// Whether the member's membership has ended, so the perks offer them to rejoin.
        /// </summary>
        bool IsResubscribeFlowAvailable { get; }

        /// <summary>
        /// How many perks the member is offered, as last loaded.
        /// </summary>
        int TotalPerksCount { get; }
    }

    /// <summary>
    /// Perks behaviour of a member of a flash-fit-deals club.
    /// </summary>
    public partial class FFPerkMemberBehaviour : PerkMemberBehaviour
    {
        public override bool IsFFPerkClubMember() => true;
    }

    /// <summary>
    /// Perks behaviour of any other member.
    /// </summary>
    public partial class PerkMemberBehaviour
    {
        internal PerkMemberBehaviour()
            : this(DependencyContainer.Resolve<INavigationService>(), DependencyContainer.Resolve<IUserManager>(),
                DependencyContainer.Resolve<IMembershipUpgradeHandler>(), DependencyContainer.Resolve<IDialogService>())
        {
        }

        public virtual bool IsFFPerkClubMember() => false;

        public bool IsResubscribeFlowAvailable => _userManager.MemberMembershipStatus is { } status && status != "Active";

        public int TotalPerksCount => PerksService.OfferedCount;
    }
}
