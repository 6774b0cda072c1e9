using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Membership
{
    /// <summary>
    /// The tab as the plans page reads it: its plan's header, price, text and colours, and whether
    /// it is the one chosen.
    /// </summary>
    public partial class TabModel
    {
        public MembershipType Type => PlanType;

        public string Name => Title;

        public string HeaderText => MembershipTitle;

        public string PriceText => MembershipPlanPrice;

        public string TextDescription => Descr;

        public Brush BckGroundImageBrush => TabBackground;

        /// <summary>
        /// The header's colour as hex text.
        /// </summary>
        public string HeaderColor => (TitleColor ?? Colors.Black).ToArgbHex();

        public string ActionButtonText => BradeNor.Resources.Strings.JoinNow;

        public bool IsActive
        {
            get => IsSelected;
            set => IsSelected = value;
        }

        public bool IsDigital => PlanType == MembershipType.Digital;

        /// <summary>
        /// Whether the plan's legal disclaimer shows under it (as for plans sold in Canada).
        /// </summary>
        public bool ShowLegalDisclaimer { get; set; }
    }

    public static class MembershipTypePlans
    {
        /// <summary>
        /// The plan's name as the plans' configuration names its type.
        /// </summary>
        public static string ToMembershipPlans(this MembershipType membershipType) => membershipType.ToString();
    }

    /// <summary>
    /// One plan of the plans page: its tab and the benefits it lists.
    /// </summary>
    public class MembershipPageItem
    {
        public TabModel Tab { get; init; }

        public List<LORVINOR.Forms.DX.Upgrade.Models.BenefitModel> BenefitList { get; init; } = [];
    }

    /// <summary>
    /// What the plans page shows under every plan: the amenities' footnotes.
    /// </summary>
    public class CommonMembershipPageDetails
    {
        public IEnumerable<AmenityFootnoteItem> AmenitiesFootnotes { get; init; } = [];
    }
}

namespace LORVINOR.Models.Enums
{
    /// <summary>
    /// The countries whose plans the plans page shows.
    /// </summary>
    public enum MembershipPageConfigurationType
    {
        UnitedStates
    }
}
