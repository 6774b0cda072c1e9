namespace BradeNor
{
    public interface IBlackCardGuestManager
    {
        /// <summary>
        /// Records when the guest invitation happened, for IsBCGInvitedUser.
        /// </summary>
        void SaveBCGInvitationTimestamp();

        bool IsBCGInvitedUser();

        /// <summary>
        /// Shows the Black Card member's guest passes over the app.
        /// </summary>
        void OpenBCGInfoPopup();
    }
}
