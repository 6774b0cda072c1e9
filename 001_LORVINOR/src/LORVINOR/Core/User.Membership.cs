namespace LORVINOR.Core
{
    public partial class User
    {
        /// <summary>
        /// The membership the member uses: the first linked to their app account.
        /// </summary>
        public UserMembership ActivePfLiteMembership => UserData?.Memberships.FirstOrDefault();

        public bool IsChurnEpisode => UserData?.IsChurnEpisode == true;

        public DateTime? DateOfBirth => UserData?.DateOfBirth;

        /// <summary>
        /// Whether the member has left, counting a churn episode only when churned members count.
        /// </summary>
        public bool IsChurnOrSuspend(bool countChurned) => countChurned && IsChurnEpisode;

        /// <summary>
        /// Whether the member's membership is a Black Card, counting a Black Card guest only when guests count.
        /// </summary>
        public bool IsBlackCardMember(bool countGuests) =>
            ActivePfLiteMembership?.Plan == "Black Card" || MembershipType is LORVINOR.Forms.KeytagMembershipType.BlackCard or LORVINOR.Forms.KeytagMembershipType.BlackCardPlus
            || countGuests && MembershipType is LORVINOR.Forms.KeytagMembershipType.BlackCardGuest;
    }

    public partial class UserData
    {
        public bool IsChurnEpisode { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }

    /// <summary>
    /// A membership as the billing service knows it: its plan, and for prepaid ones the sequence of
    /// their payments and whether they run for ten visits.
    /// </summary>
    public class BffMemberhipInfo
    {
        public string MembershipId { get; set; }

        public string MembershipPlanName { get; set; }

        public int? SequenceNumber { get; set; }

        public bool? IsPP10 { get; set; }
    }
}
