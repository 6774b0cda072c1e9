/*
 * Adds guest pass calls to PFX, each a single request that escapes the pass id into its path. It
 * also adds two UI helpers: toasts are shown as a snackbar on the main thread, and an OK/Cancel
 * confirmation is mapped to a DialogResult.
 */
using BradeNor;
using LORVINOR.Core.Models;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public async Task<PFXServicesResponse<List<BlackCardGuestModel>>> GetBlackCardGuestsAsync() =>
            new(await _api.GetAsync<List<BlackCardGuestModel>>("guest-passes"));

        public async Task<PFXServicesResponse<object>> DeleteBlackCardGuestAsync(BlackCardGuestModel guest) =>
            new(await _api.DeleteAsync<object>($"guest-passes/{Uri.EscapeDataString(guest.Id)}"));

        public async Task<PFXServicesResponse<GuestInvitation>> CreateGuestInvitationAsync() =>
            new(await _api.PostAsync<GuestInvitation>("guest-passes/invitations", new { }));

        public async Task<PFXServicesResponse<object>> UnlockBlackCardGuestAsync(string guestPassId) =>
            new(await _api.PostAsync<object>($"guest-passes/{Uri.EscapeDataString(guestPassId)}/unlock", new { }));

        public async Task<PFXServicesResponse<object>> SendGuestPassUnlockEmailAsync(string guestPassId) =>
            new(await _api.PostAsync<object>($"guest-passes/{Uri.EscapeDataString(guestPassId)}/unlock-email", new { }));

        /// <summary>
        /// A toast shows as the native snackbar.
        /// </summary>
        public Task ShowToastAsync(ToastMessageType type, string message) =>
            MainThread.InvokeOnMainThreadAsync(() => DependencyContainer.Resolve<INativeUIService>().ShowSnackbar(message));

        public async Task<DialogResult> ShowOkCancelAlertAsync(string title, string message, string okText, string cancelText) =>
            await DependencyContainer.Resolve<IDialogService>().ShowConfirmAsync(title, message, okText, cancelText) ? DialogResult.Primary : DialogResult.Secondary;
    }
}
