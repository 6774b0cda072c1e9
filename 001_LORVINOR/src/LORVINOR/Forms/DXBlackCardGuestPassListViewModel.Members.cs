using LORVINOR.Core.Models;
using LORVINOR.Models;
using LORVINOR.Resources;

namespace LORVINOR.Forms
{
    public partial class DXBlackCardGuestPassListViewModel
    {
        /// <summary>
        /// The list shows at most four guests; a full list offers to show more.
        /// </summary>
        public bool CanShowMore => _guests.Count >= 4;

        public string EmptyListText => LocalStrings.NoGuestsYet;

        /// <summary>
        /// Emails a guest who has not accepted the invitation how to accept it; the member confirms the
        /// first time, and is not asked again for that guest.
        /// </summary>
        async Task SendGuestPassUnlockEmail(BlackCardGuestModel guestModel, bool askFirst)
        {
            if (askFirst)
            {
                var answer = await _pfxService.ShowOkCancelAlertAsync(LocalStrings.Confirmation,
                    string.Format(LocalStrings.SendGuestPassUnlockEmailQuestion, guestModel.FirstName), LocalStrings.Yes, LocalStrings.Cancel);
                if (answer == LORVINOR.Core.DialogResult.Secondary)
                    return;
                await _caching.SetConfirmation(guestModel.Id);
            }

            var result = await _pfxService.SendGuestPassUnlockEmailAsync(guestModel.Id);
            await _pfxService.ShowToastAsync(result.ResultType == ResultType.Success ? ToastMessageType.Information : ToastMessageType.Error,
                result.ResultType == ResultType.Success ? string.Format(LocalStrings.GuestPassUnlockEmailSent, guestModel.FirstName) : LocalStrings.ErrorGeneric);
        }
    }
}
