/*
 * FAQ items without a link (0) or with one.
 */
namespace LORVINOR.Forms.DX.Membership
{
    public enum MembershipFAQItemType
    {
        NoLink = 0,
        WithLink
    }
}
