/*
 * Backs the page for one guest pass, opened from the guest list with a guest model and a delete
 * callback. Deleting confirms through an alert, deletes on the server and hands the guest to the
 * callback before closing the modal. Showing the barcode pushes a barcode page, and a true result
 * from it unlocks the guest on the server and clears IsGuestLocked. IsLoading is raised around
 * each server call, and the barcode command ignores taps while it is set.
 */
using Firebase.Analytics;
using LORVINOR.Core.Models;
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Resources;
using LORVINOR.Services;
using LORVINOR.Core.Services;
using BradeNor;
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassUnlockViewModel : ViewModelBase
{
    private readonly IPFX _pfxService;
    private readonly IDialogService _dialogService;
    private readonly IUserManager _userManager;
    private BlackCardGuestModel _guestModel;

    /// <summary>
    /// Told when the guest is deleted here, so the list the guest came from drops them too.
    /// </summary>
    private Action<BlackCardGuestModel> _onDeleteCallback;

    /// <summary>
    /// Besides driving the indicator, this field blocks repeat barcode taps while a call is
    /// running.
    /// </summary>
    private bool _isLoading;

    public DXBlackCardGuestPassUnlockViewModel(
        IPFX pfxService,
        IDialogService dialogService,
        IUserManager userManager)
    {
        _pfxService = pfxService;
        _dialogService = dialogService;
        _userManager = userManager;
    }
    #region Properties
    public string BarCode { get; private set; }

    public string GuestDisplayName { get; private set; }

    public bool BarCodeIsEmpty { get; private set; }

    public string LogoImageSource { get; }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    #endregion

    #region Commands
    /// <summary>
    /// Uses the guest and callback set for this page. Analytics names carry the guest's friendly
    /// type name as a suffix.
    /// </summary>
    public ICommand DeleteCommand => new Command(async () =>
        {
            PFAnalytics.TrackEvent($"{ApptentiveEvent.member_guest_pass_delete_button_tapped}_{_guestModel.FriendlyTypeName}");

            var primaryButtonText = $"{LocalStrings.Yes}, {LocalStrings.Delete} {_guestModel.FriendlyTypeName}";
            var secondButtonText = LocalStrings.Cancel;
            var result = await _pfxService.ShowOkCancelAlertAsync(
                LocalStrings.Confirmation,
                ServiceMessages.GuessPassRemoveMessage,
                primaryButtonText,
                secondButtonText);

            TrackGADeletePopupResult(primaryButtonText, secondButtonText, result);

            // Only Secondary cancels; any other result deletes.
            if (result == DialogResult.Secondary)
            {
                return;
            }

            PFAnalytics.TrackEvent($"{ApptentiveEvent.member_guest_pass_confirmation_delete_button_tapped}_{_guestModel.FriendlyTypeName}");

            // Show loading
            IsLoading = true;

            var deleteResult = await _pfxService.DeleteBlackCardGuestAsync(_guestModel);

            // Loading is cleared before branching, so the toast and the close both run with the
            // indicator off.
            IsLoading = false;

            // Handle Result
            switch (deleteResult.ResultType)
            {
                // Every failed or unknown result shows the same delete error toast, and the page
                // stays open with the guest kept.
                case ResultType.ValidationError:
                case ResultType.BadRequest:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorDeleteUser);
                    return;
                case ResultType.ConnectionError:
                case ResultType.InternalServerError:
                default:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorDeleteUser);
                    return;
                case ResultType.Success:
                    PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_delete_guest.ToString());

                    ShowFirebaseLogEvent($"{FirebaseEventIds.Trainer}{FirebaseEventIds.guestBarcodeDelete}");

                    // The callback runs before the modal closes, so the list has already dropped
                    // the guest when it shows again.
                    _onDeleteCallback(_guestModel);
                    PopModalAsync(true);
                    return;
            }

        });

    public ICommand ShowGuestBarcodeCommand => new Command(async () =>
    {
        if (_isLoading) return;

        // With billing inactive, overdue-balance monitoring runs under the loading indicator and
        // no barcode is shown.
        if (!_userManager.IsCurrentMembershipBillingActive)
        {
            PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_barcode_view_edit.ToString());

            IsLoading = true;
            await _userManager.StartMonitoringOverdueBalance();
            IsLoading = false;
            return;
        }

        PFAnalytics.TrackEvent($"{ApptentiveEvent.member_guest_pass_unlock_barcode_tapped}_{_guestModel.FriendlyTypeName}");

        // The barcode page's result decides the next step: true unlocks on the server, null only
        // closes this modal, and false leaves the page open.
        var result = await PushAsync<GuestPassBarcodePage>(new DXBlackCardGuestPassBarcodeViewModel(
            _pfxService, BarCode, barCodeSubTitle: _guestModel.NameWithType, guestModel: _guestModel));

        if (result.Result is true)
        {
            IsLoading = true;
            var guestListResult = await _pfxService.UnlockBlackCardGuestAsync(_guestModel.Id);
            IsLoading = false;
            switch (guestListResult.ResultType)
            {
                case ResultType.Success:
                    // Only a successful unlock marks the guest unlocked and closes the modal. Any
                    // other result shows a generic error and leaves the guest locked.
                    _guestModel.IsGuestLocked = false;
                    PopModalAsync(true);
                    break;
                case ResultType.ConnectionError:
                case ResultType.InternalServerError:
                case ResultType.BadRequest:
                default:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorGeneric);
                    break;
            }
        }
        else if (result.Result is null)
        {
            PopModalAsync(true);
        }
    });
    #endregion

    #region Private Methods
    /// <summary>
    /// Any result other than Primary is logged as the secondary choice.
    /// </summary>
    void TrackGADeletePopupResult(string primaryButtonText, string secondButtonText, DialogResult dialogResult)
        {
            if (dialogResult == DialogResult.Primary)
            {
                ShowFirebaseLogEvent($"{FirebaseEventIds.Popup}{FirebaseEventIds.guestBarcodeDelete}{FirebaseEventIds.primary}");
                return;
            }
            ShowFirebaseLogEvent($"{FirebaseEventIds.Popup}{FirebaseEventIds.guestBarcodeDelete}{FirebaseEventIds.secondary}");
        }
    #endregion
}
