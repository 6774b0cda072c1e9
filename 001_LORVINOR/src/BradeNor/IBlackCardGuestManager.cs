namespace BradeNor
{
    public interface IBlackCardGuestManager
    {
        /// <summary>
        /// Records when the guest invitation happened, for IsBCGInvitedUser.
        /// </summary>
        void SaveBCGInvitationTimestamp();

        bool IsBCGInvitedUser();
    }
}
