/*
 * Membership kinds, from club tiers to digital and retail ones; Unknown is first, so
 * default(MembershipType) is Unknown.
 */
namespace LORVINOR.Forms
{
    public enum MembershipType
    {
        Unknown,
        PFPlus,             // Includes IAPOnly
        IAPOnly,            // In-App Purchase only, no club(s)
        Classic,
        ClassicPlus,
        BlackCard,
        BlackCardPlus,
        ClubMember,
        ClubSpotMember,
        RetailedMemberGold,
        RetailedMemberSilver,
        Digital,
        Premium,
        Basic,
        Dre_m,
        Dre_m_DT,
        Dre__m_DT,
    }
}
