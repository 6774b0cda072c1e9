namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The member's membership as the billing service knows it.
    /// </summary>
    public class PfxMembershipInfo
    {
        public MembershipInfo Info { get; set; }

        public List<LORVINOR.Core.BffMemberhipInfo> Memberships { get; set; }

        public class MembershipInfo
        {
            public DateTime MemberSince { get; set; }
        }
    }
}
