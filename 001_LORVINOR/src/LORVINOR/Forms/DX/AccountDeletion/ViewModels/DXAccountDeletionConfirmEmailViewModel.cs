using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core;
using LORVINOR.Models.Analytics;
using LORVINOR.Models.DTO.PFX.MobileService.Analytics.Request;
using LORVINOR.Models.DTO.PFX.MobileService.Analytics.Response;
using LORVINOR.Models.Report;
using LORVINOR.Models.UIs.Memberships;
using CommunityToolkit.Maui.Core;
using LORVINOR.Forms.i18n;
using BradeNor;

namespace LORVINOR.Forms.DX.AccountDeletion.ViewModels
{
    public partial class DXAccountDeletionConfirmEmailViewModel : ViewModelBase
    {
        private readonly IUserManager _userManager;
        private readonly IPFX _pfxService;
        private readonly INativeUIService _nativeUiService;
        private readonly IDialogService _dialogService;
        
        #region Public Properties
        public ICommand SendRequestCommand { get; }

        public ICommand CancelCommand { get; }

        public string EmailErrorMessage { get; }

        #endregion
        
        public override void PageAppearing()
        {
            ResetPageState();
        }

        /// <summary>
        /// Runs in two steps, first a confirmation and then the request. If the request succeeds,
        /// the member still has to confirm the deletion by email.
        /// </summary>
        private async void DeleteAccount()
        {
            // Invalid input stops the flow before any dialog is shown.
            if (!ValidateFields()) return;
            var confirmDeletionQuestion = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_AreYouSureYouWantToDeleteAccount);
            var confirmDeletionAlertTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_RedHighlightDecision);
            var yesDeletion = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_BottomActionBar_ButtonLeftText_Delete);
            var no = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_BottomActionBar_ButtonRightText_Cancel);
            var alertResponse = await _dialogService.DisplayAlertAsync(
                confirmDeletionAlertTitle, 
                confirmDeletionQuestion, 
                yesDeletion, 
                no);
            // Declining the confirmation sends nothing to the server.
            if (!alertResponse)
            {
                return;
            }
            var pfxResponse = await _pfxService.DeleteAccount();
            // Any response code other than success shows the server's extended data as the error
            // text and keeps the member signed in.
            if (pfxResponse.ResponseCode != LORVINOR.Core.PFXResponseCodes.Success)
            {
                var failedToDeleteAccountTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_HeaderFailedToDeleteAccount);
                await _dialogService.DisplayAlertAsync(failedToDeleteAccountTitle, pfxResponse.ExtendedData);
                return;
            }
            var successDeletedAccountTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_HeaderSuccessful);
            // The message ends with the current user's email so the member knows which inbox will
            // get the confirmation.
            var checkEmailToConfirmMessage = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_Message_CheckEmailToConfirm_Remainder) + $" {_userManager.CurrentUserDetails.Email}";
            var buttonOk = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.OK);
            var tryAgain = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_ButtonLeftText_TryAgain);
            var result = await _dialogService.DisplayAlertAsync(successDeletedAccountTitle, checkEmailToConfirmMessage, buttonOk, tryAgain);
            // True means OK was tapped. The member is logged out and returned to the start screen.
            if (result)
            {
                _userManager.LogOut().ConfigureAwait(false);
                await _nativeUiService.PresentInitialViewControllerAsync();
            }
            else
            {
                // "Try again" runs the whole flow again recursively, including validation and the
                // confirmation dialog, so each retry sends a new deletion request.
                DeleteAccount();
            }
        }
    }
}
