/*
 * Tells whether the member can refer a friend and can earn a free month.
 */
namespace LORVINOR.Forms.DX.ReferFriend
{
    public interface IReferAFriendCheckerService
    {
        bool CanReferFriend { get; }

        bool CanEarnFreeMonth { get; }
    }
}
