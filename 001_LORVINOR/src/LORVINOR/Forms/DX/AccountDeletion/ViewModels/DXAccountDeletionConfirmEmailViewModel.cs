/*
 * Lets a member confirm deleting their account by retyping its email. SendRequestCommand runs
 * DeleteAccount, which checks the typed email against the signed-in user's, asks for a yes/no
 * confirmation, then calls the account service. A failed call shows an alert whose body is the
 * response's ExtendedData. A successful call shows a dialog whose OK logs out and presents the
 * initial view, and whose Try again reruns the whole flow. CancelCommand closes the modal, and
 * each page appearance clears the field and its error.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core;
using CommunityToolkit.Maui.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.AccountDeletion.ViewModels
{
    public partial class DXAccountDeletionConfirmEmailViewModel : ViewModelBase
    {
        private readonly IUserManager _userManager;
        private readonly IPFX _pfxService;
        private readonly INativeUIService _nativeUiService;
        private readonly IDialogService _dialogService;
        private string _email;
        private string _emailErrorMessage;

        public DXAccountDeletionConfirmEmailViewModel(IUserManager userManager, IPFX pfxService, INativeUIService nativeUiService, IDialogService dialogService)
        {
            _userManager = userManager;
            _pfxService = pfxService;
            _nativeUiService = nativeUiService;
            _dialogService = dialogService;
            SendRequestCommand = new RelayCommand(DeleteAccount);
            // Closes this page by popping the modal stack of the current main page.
            CancelCommand = new AsyncRelayCommand(() => Application.Current.MainPage.Navigation.PopModalAsync());
        }
        
        #region Public Properties
        public ICommand SendRequestCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The member types their account's email to confirm which account goes.
        /// </summary>
        public string Email { get => _email; set => SetProperty(ref _email, value); }

        public string EmailErrorMessage { get => _emailErrorMessage; private set => SetProperty(ref _emailErrorMessage, value); }

        #endregion
        
        public override void PageAppearing()
        {
            // Runs on every appearance, so an email typed earlier and its error never carry over
            // to a later visit.
            ResetPageState();
        }

        private void ResetPageState()
        {
            Email = null;
            EmailErrorMessage = null;
        }

        private bool ValidateFields()
        {
            var isValid = string.Equals(Email?.Trim(), _userManager.CurrentUserDetails?.Email, StringComparison.OrdinalIgnoreCase);
            // The error text is set or cleared on each check, so the view's message always
            // reflects the latest attempt.
            EmailErrorMessage = isValid ? null : BradeNor.Resources.Strings.DXAccountDeletion_ConfirmEmail_Error;
            return isValid;
        }

        /// <summary>
        /// A RelayCommand runs this async void method, so the command returns before the dialogs
        /// and the service call finish.
        /// </summary>
        private async void DeleteAccount()
        {
            // An email mismatch stops here, before any dialog is shown.
            if (!ValidateFields()) return;
            var confirmDeletionQuestion = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_AreYouSureYouWantToDeleteAccount);
            var confirmDeletionAlertTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_RedHighlightDecision);
            var yesDeletion = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_BottomActionBar_ButtonLeftText_Delete);
            var no = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_BottomActionBar_ButtonRightText_Cancel);
            var alertResponse = await _dialogService.ShowConfirmAsync(
                confirmDeletionAlertTitle, 
                confirmDeletionQuestion, 
                yesDeletion, 
                no);
            // Declining the confirmation leaves the account untouched.
            if (!alertResponse)
            {
                return;
            }
            var pfxResponse = await _pfxService.DeleteAccount();
            // Any response code other than Success counts as a failure.
            if (pfxResponse.ResponseCode != LORVINOR.Core.PFXResponseCodes.Success)
            {
                var failedToDeleteAccountTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_HeaderFailedToDeleteAccount);
                await _dialogService.ShowAlertAsync(failedToDeleteAccountTitle, pfxResponse.ExtendedData, LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.OK), false, this);
                return;
            }
            var successDeletedAccountTitle = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_HeaderSuccessful);
            // Appends a space and the signed-in user's email to the localized remainder text.
            var checkEmailToConfirmMessage = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_Message_CheckEmailToConfirm_Remainder) + $" {_userManager.CurrentUserDetails.Email}";
            var buttonOk = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.OK);
            var tryAgain = LocalizationService.DXLocalizationService.GetLocalizedString(LocalizationID.DX_AccountDeletion_Modal_ButtonLeftText_TryAgain);
            var result = await _dialogService.ShowConfirmAsync(successDeletedAccountTitle, checkEmailToConfirmMessage, buttonOk, tryAgain);
            // OK (true) logs out and returns to the initial view; Try again (false) restarts from
            // validation.
            if (result)
            {
                _userManager.LogOut().ConfigureAwait(false);
                await _nativeUiService.PresentInitialViewControllerAsync();
            }
            else
            {
                // Restarts the flow, so the email is checked again, the first confirmation is
                // shown again and the service is called again.
                DeleteAccount();
            }
        }
    }
}
