namespace BradeNor
{
    public partial interface IBlackCardGuestManager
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

        /// <summary>
        /// The member's Black Card guest passes, once read (GetAllEligibleBlackCardGuestAsync); null before.
        /// </summary>
        BlackCardGuestInfo BlackCardGuestInfo { get; }

        /// <summary>
        /// Reads how many guests the member may still invite this month.
        /// </summary>
        Task GetAllEligibleBlackCardGuestAsync();
    }

    /// <summary>
    /// The member's free Black Card guest passes: how many are left, and when new ones come.
    /// </summary>
    public record BlackCardGuestInfo(int AvailableBlackCardGuestsNumber, string BlackcardGuestNextIssueDate)
    {
        public bool IsFreepassAvailable => AvailableBlackCardGuestsNumber > 0;
    }
}
