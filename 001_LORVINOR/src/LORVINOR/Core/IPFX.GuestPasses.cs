using LORVINOR.Core.Models;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The guests the signed-in Black Card member invited.
        /// </summary>
        Task<PFXServicesResponse<List<BlackCardGuestModel>>> GetBlackCardGuestsAsync();

        Task<PFXServicesResponse<object>> DeleteBlackCardGuestAsync(BlackCardGuestModel guest);

        /// <summary>
        /// A new invitation, with the link the member shares with their guest.
        /// </summary>
        Task<PFXServicesResponse<GuestInvitation>> CreateGuestInvitationAsync();

        /// <summary>
        /// Unlocks the guest's pass, so the guest can check in with it.
        /// </summary>
        Task<PFXServicesResponse<object>> UnlockBlackCardGuestAsync(string guestPassId);

        /// <summary>
        /// Emails the guest how to accept the member's invitation.
        /// </summary>
        Task<PFXServicesResponse<object>> SendGuestPassUnlockEmailAsync(string guestPassId);

        Task ShowToastAsync(ToastMessageType type, string message);

        /// <summary>
        /// Asks the member; Primary when they tap the first button, Secondary for the second.
        /// </summary>
        Task<DialogResult> ShowOkCancelAlertAsync(string title, string message, string okText, string cancelText);
    }
}
