/*
 * Membership kinds a keytag is shown for, from non-member and guest passes to Classic and
 * BlackCard tiers; NonMember is 0.
 */
namespace LORVINOR.Forms
{
    public enum KeytagMembershipType
    {
        NonMember,
        FreeDayPass,
        BlackCardGuest,
        LockedGuest,
        ViewBlackCardGuest,
        ClassicWithBlackCardGuest,
        BlackCardGuestWithDayPass,
        Classic,
        ClassicPlus,
        BlackCard,
        BlackCardPlus,
        HSSP2024,
        BlackCardGuestWithHssp2024
    }
}
