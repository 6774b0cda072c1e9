namespace LORVINOR.Forms.DX.Membership
{
    public partial class MembershipPlans
    {
        /// <summary>
        /// The plans, in the order the configuration lists them.
        /// </summary>
        public IEnumerable<MembershipPlanConfig> Items => plans ?? [];
    }

    public partial class MembershipPlanConfig
    {
        /// <summary>
        /// The plan's type, as its type name says (Unknown for a name of no type).
        /// </summary>
        public MembershipType MembershipType => Enum.TryParse<MembershipType>(type, true, out var membershipType) ? membershipType : MembershipType.Unknown;
    }

    public partial class MembershipPlanViewModel
    {
        /// <summary>
        /// A plan the home offers: choosing it calls back with its type; a renewal offer, where the
        /// member has one for the type, shows with it.
        /// </summary>
        public MembershipPlanViewModel(Action<MembershipType> onSelected, MembershipPlanConfig planConfig, string renewalOffer) : this(planConfig)
        {
            RenewalOffer = renewalOffer;
            SelectCommand = new Command(() => onSelected(PlanType));
        }

        public string RenewalOffer { get; }

        public System.Windows.Input.ICommand SelectCommand { get; }

        /// <summary>
        /// A plan shows on the home where it has a text for the home.
        /// </summary>
        public bool IsVisible => !string.IsNullOrEmpty(HomeDescription);
    }
}
