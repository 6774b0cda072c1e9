/*
 * Drives the guest-pass list screen. It loads guests from the pfx service on page appearance or
 * refresh and merges at most four of them into one bound collection. It then switches between the
 * list state and the empty state. Commands open an unlock page for a guest, confirm and delete a
 * guest, and create and share an invitation link. Each guest and invite action first checks that
 * membership billing is active and, if not, starts overdue-balance monitoring. DeleteGuest is
 * handed to the unlock page, so a delete made there also drops the guest from this collection.
 */
using Firebase.Analytics;
using Microsoft.Maui.Devices;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Resources;
using LORVINOR.Services;
using LORVINOR.Core.Services;
using ServiceMessages = LORVINOR.Services.ServiceMessages;
using LORVINOR.Core.Interfaces.Cache;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Utilities;
using LORVINOR.Core.Models;
using System.Diagnostics;
using LORVINOR.Core.Constants;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class DXBlackCardGuestPassListViewModel : ViewModelBase
    {
        #region Private Variables
        private readonly IPFX _pfxService;
        private readonly IShareService _shareService;
        private readonly IDialogService _dialogService;
        private readonly IUserManager _userManager;
        private readonly IEssentialsService _essentialsService;
        private readonly ICacheService _caching;
        private readonly IOverdueBalanceManager _overdueBalanceManager;
        /// <summary>
        /// True while an invitation is being created and shared. ButtonText and ButtonIcon read it,
        /// so each change to it raises change notifications for both by hand.
        /// </summary>
        private bool _isSharingGuestLink;
        private bool _isRefreshing;
        private bool _isLoading;
        private BCGuestPassListVisibilityScreenState _currentVisibilityScreenState;
        /// <summary>
        /// The only collection the list binds to, exposed through GuestsSource. It is changed in
        /// place by inserts, removals and slot replacement, never swapped for a new instance.
        /// </summary>
        private readonly SmartObservableCollection<BlackCardGuestModel> _guests = new SmartObservableCollection<BlackCardGuestModel>();
        #endregion

        #region Constructors
        public DXBlackCardGuestPassListViewModel(
            IPFX pfxService,
            IShareService shareService,
            IDialogService dialogService,
            IUserManager userManager,
            IEssentialsService essentialsService,
            ICacheService caching,
            IOverdueBalanceManager overdueBalanceManager)
        {
            _pfxService = pfxService;
            _shareService = shareService;
            _dialogService = dialogService;
            _userManager = userManager;
            _essentialsService = essentialsService;
            _caching = caching;
            _overdueBalanceManager = overdueBalanceManager;
            // Starting in GuestsList lets the first PageAppearing trigger a load.
            _currentVisibilityScreenState = BCGuestPassListVisibilityScreenState.GuestsList;
        }
        #endregion

        #region Properties
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// While sharing, the button shows an hourglass with a progress text and, through
        /// ButtonIcon, no plus icon.
        /// </summary>
        public string ButtonText => _isSharingGuestLink ? $"{ImageConstants.Hourglass} {LocalStrings.InitializingShare}..." : LocalStrings.InviteNewGuest;

        public string ButtonIcon => _isSharingGuestLink ? string.Empty : ImageConstants.Plus;

        public BCGuestPassListVisibilityScreenState CurrentVisibilityScreenState
        {
            get => _currentVisibilityScreenState;
            set => SetProperty(ref _currentVisibilityScreenState, value);
        }

        public SmartObservableCollection<BlackCardGuestModel> GuestsSource => _guests;

        #endregion

        #region Commands
        /// <summary>
        /// Each read of these properties builds a new Command. RefreshCommand runs the async void
        /// loader, so the command returns before the load finishes.
        /// </summary>
        public ICommand RefreshCommand => new Command(TryInitializeGuestList);

        public ICommand GuestSelectedCommand => new Command<BlackCardGuestModel>(async (guestModel) =>
        {
            // With billing inactive, no guest action runs; overdue-balance monitoring is started
            // instead.
            if (!_userManager.IsCurrentMembershipBillingActive)
            {
                PFAnalytics.TrackEvent(ApptentiveEvent.guest_pass_message_billing_edit.ToString());

                await _overdueBalanceManager.StartMonitoringOverdueBalance();
                return;
            }

            if (!guestModel.CanTapGuestPass)
            {
                return;
            }

            PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_swipe_unlock_button_tapped.ToString());

            // A locked guest never opens the unlock page. If sending is allowed, the cached
            // confirmation for the guest id is read and its negation is passed to the email send.
            if (guestModel.IsGuestLocked)
            {
                if (guestModel.CanSendInvite)
                {
                    var confirmed = await _caching.GetConfirmation(guestModel.Id);
                    SendGuestPassUnlockEmail(guestModel, !confirmed);
                }
                return;
            }

            var viewModel = DependencyContainer.Resolve<DXBlackCardGuestPassUnlockViewModel>();
            // Passing DeleteGuest lets the unlock page remove this guest from the local collection
            // without a reload.
            viewModel.SetViewData(guestModel, DeleteGuest);

            var result = await PushAsync<DXBlackCardGuestPassUnlockPage, DXBlackCardGuestPassUnlockViewModel>(viewModel);

            // A true result from the unlock page clears DisplayBarricade on the first guest that
            // has it set.
            if (result.Result is true)
            {
                _guests[_guests.IndexOf(_guests.FirstOrDefault(a => a.DisplayBarricade))].DisplayBarricade = false;
            }
        });

        /// <summary>
        /// Analytics names carry the guest's friendly type name as a suffix, for example the
        /// delete-tapped event name followed by an underscore and that name.
        /// </summary>
        public ICommand ShowDeleteGuestPopupCommand => new Command<BlackCardGuestModel>(async (g) =>
        {
            var friendlyTypeName = g.FriendlyTypeName;

            PFAnalytics.TrackEvent($"{ApptentiveEvent.member_guest_pass_delete_button_tapped}_{friendlyTypeName}");

            var primaryButtonText = $"{LocalStrings.Yes}, {LocalStrings.Delete} {friendlyTypeName}";
            var secondButtonText = LocalStrings.Cancel;
            var result = await _pfxService.ShowOkCancelAlertAsync(
                LocalStrings.Confirmation,
                ServiceMessages.GuessPassRemoveMessage,
                primaryButtonText,
                secondButtonText);

            // Both outcomes are logged before the cancel check, so a cancelled popup is tracked
            // too.
            TrackGADeletePopupResult(primaryButtonText, secondButtonText, result);

            // Only Secondary cancels; any other dialog result goes on to delete.
            if (result == DialogResult.Secondary)
            {
                return;
            }

            PFAnalytics.TrackEvent($"{ApptentiveEvent.member_guest_pass_confirmation_delete_button_tapped}_{friendlyTypeName }");

            await DeleteGuestAsync(g);
        });

        public ICommand InviteNewGuestCommand => new Command(ShowInviteNewGuestActionSheet);
        #endregion

        #region Public Methods
        public override void PageAppearing()
        {
            if (_currentVisibilityScreenState == BCGuestPassListVisibilityScreenState.GuestsList)
            {
                TryInitializeGuestList();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Merges a successful server result into _guests. Guests the server no longer lists are
        /// removed unless they show a barricade. Listed guests replace their matches in place, and
        /// new ones go to the top.
        /// </summary>
        void SetGuestsList(PFXServicesResponse<List<BlackCardGuestModel>> guestListResult)
        {
            var guestPassList = guestListResult.Result;
            // A null or empty result only switches to EmptyList and leaves _guests as it is.
            CurrentVisibilityScreenState = guestPassList is not null && guestPassList.Count > 0 ? BCGuestPassListVisibilityScreenState.GuestsList : BCGuestPassListVisibilityScreenState.EmptyList;

            if (guestPassList is not null && guestPassList.Count > 0)
            {
                // 1. Limit the guestPassList to first 4 items
                var limitedGuestPassList = guestPassList?.Take(4);

                // 2. Remove GuestsSource items that are not present in guestPassList and not DisplayBarricade = true
                var itemsToRemove = _guests.Where(g => !g.DisplayBarricade && !limitedGuestPassList.Any(source => source.FirstName == g.FirstName)).ToList();
                // Matching is by FirstName, so a kept guest is one whose first name appears among
                // the first four server items. Barricaded guests stay even when the server no
                // longer lists them.
                foreach (var item in itemsToRemove)
                {
                    _guests.Remove(item);
                }

                // Walking in reverse and inserting new items at index 0 keeps server order at the
                // top. For server order A,B,C,D,E into an empty list, Take(4) gives A..D and the
                // reversed walk is D,C,B,A. The inserts build D, then C,D, then B,C,D, then
                // A,B,C,D.
                foreach (var item in limitedGuestPassList.Reverse())
                {
                    // Contains uses the model's own equality, while the slot to replace is found
                    // by FirstName. The fresh server item takes that slot and keeps the old item's
                    // DisplayBarricade value.
                    if (GuestsSource.Contains(item))
                    {
                        var existingItem = GuestsSource.FirstOrDefault(g => g.FirstName == item.FirstName);
                        var existingItemIndex = GuestsSource.IndexOf(existingItem);
                        var newParticipantItem = item;

                        newParticipantItem.DisplayBarricade = existingItem.DisplayBarricade;

                        GuestsSource[existingItemIndex] = newParticipantItem;
                    }
                    else
                    {
                        _guests.Insert(0, item);
                    }
                }
            }
        }

        /// <summary>
        /// Local removal only, with no server call. It is used as the unlock page's callback and
        /// after a server delete here. Removing the last guest switches to the empty state.
        /// </summary>
        void DeleteGuest(BlackCardGuestModel guestModel)
        {
            _guests.Remove(guestModel);

            if (GuestsSource.Count == 0)
            {
                CurrentVisibilityScreenState = BCGuestPassListVisibilityScreenState.EmptyList;
            }
        }

        /// <summary>
        /// Deletes on the server first. Only Success closes the current page, logs the event and
        /// removes the guest locally. Every other result, including unknown ones, shows the same
        /// delete error toast and keeps the guest.
        /// </summary>
        async Task DeleteGuestAsync(BlackCardGuestModel guestModel)
        {
            var result = await _pfxService.DeleteBlackCardGuestAsync(guestModel);

            // Handle Result
            switch (result.ResultType)
            {
                case ResultType.ValidationError:
                case ResultType.BadRequest:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorDeleteUser);
                    return;
                case ResultType.Success:
                    PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_delete_guest.ToString());

                    // Pop go back
                    PopAsync();

                    ShowFirebaseLogEvent($"{FirebaseEventIds.Trainer}{FirebaseEventIds.guestPassDelete}");

                    DeleteGuest(guestModel);
                    return;
                case ResultType.ConnectionError:
                case ResultType.InternalServerError:
                default:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorDeleteUser);
                    return;
            }
        }

        /// <summary>
        /// async void, so callers cannot await it. With billing inactive, no request is made and
        /// the guests already shown stay. The empty state is set only when nothing is loaded.
        /// </summary>
        async void TryInitializeGuestList()
        {
            if (!_userManager.IsCurrentMembershipBillingActive)
            {
                if (!_guests.Any())
                {
                    CurrentVisibilityScreenState = BCGuestPassListVisibilityScreenState.EmptyList;
                }
                return;
            }

            // The refresh indicator stays on across the request. IsRefreshing and IsLoading are
            // both cleared after either outcome.
            IsRefreshing = true;

            var guestListResult = await _pfxService.GetBlackCardGuestsAsync();
            switch (guestListResult.ResultType)
            {
                case ResultType.Success:
                    SetGuestsList(guestListResult);
                    break;
                case ResultType.ConnectionError:
                case ResultType.InternalServerError:
                case ResultType.BadRequest:
                default:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ErrorGeneric);
                    break;
            }

            IsRefreshing = false;
            IsLoading = false;
        }

        /// <summary>
        /// Runs as the invite command. It returns at once while a share is in progress, when
        /// billing is inactive, or when all guest-pass slots are used.
        /// </summary>
        async void ShowInviteNewGuestActionSheet()
        {
            if (_isSharingGuestLink) return;

            if (!_userManager.IsCurrentMembershipBillingActive)
            {
                PFAnalytics.TrackEvent(ApptentiveEvent.guest_pass_message_billing_edit.ToString());

                await _overdueBalanceManager.StartMonitoringOverdueBalance();
                return;
            }

            // An empty list always passes. For example, with GuestPassSlots at 4 and four guests
            // shown, an information toast naming 4 is shown and no invitation is created.
            if (GuestsSource.Any() && GuestsSource.Count >= _userManager.GuestPassSlots)
            {
                await _pfxService.ShowToastAsync(ToastMessageType.Information, string.Format(LocalStrings.GuestPassMaxAlertMessage, _userManager.GuestPassSlots));
                return;
            }

            // The flag and both notifications are raised before the network call so the button
            // shows progress at once. They are reset at the end on every result path.
            _isSharingGuestLink = true;
            OnPropertyChanged(nameof(ButtonText));
            OnPropertyChanged(nameof(ButtonIcon));

            var result = await _pfxService.CreateGuestInvitationAsync();

            switch (result.ResultType)
            {
                case ResultType.Success:
                    PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_invite_guest.ToString());

                    var openingAddGuestPage = string.Format(LocalStrings.OpeningAddGuestPass, LocalStrings.AddFlow);

                    ShowFirebaseLogEvent($"{FirebaseEventIds.Trainer}{FirebaseEventIds.guestPassShare}");
                    // The share URL is taken from the invitation result and is null if that result
                    // has no value.
                    var shareResult = await _shareService.ShareAsync(LocalStrings.ShareGuestPassBody, result.Result?.Url, LocalStrings.ShareGuestPassSubject, loadingText: openingAddGuestPage);

                    var platform = DeviceInfo.Platform;
                    var isAndroid = platform == DevicePlatform.Android;
                    var isNotShared = shareResult.ShareTextResult == ShareTextResult.NotShared;

                    // Only on Android does a NotShared result count as a failure. The error text
                    // is logged, tracked and toasted, and the list is not reloaded.
                    if (isAndroid && isNotShared)
                    {
                        var errorMessage = string.Format(LocalStrings.ShareGuestPassAddError, LocalStrings.ShareFlow, LocalStrings.GuestPassType);
                        System.Diagnostics.Debug.WriteLine($"addGuestPass (Share Link): {errorMessage}");

                        PFAnalytics.TrackEvent(ApptentiveEvent.guest_pass_invite_error.ToString(), new Dictionary<string, string>() { { ApptentiveKeys.ErrorKey, errorMessage } });
                        TrackApptentiveCloseShareForPlatform(platform);
                        await _pfxService.ShowToastAsync(ToastMessageType.Error, errorMessage);
                        break;
                    }

                    // On any other share result, the close event (non-Android only) and a success
                    // event suffixed with the share result are tracked.
                    TrackApptentiveCloseShareForPlatform(platform);

                    var resultText = $"{LocalStrings.ShareGuestPassAddResult} {shareResult.ShareTextResult.ToString().UppercaseFirst()}";

                    System.Diagnostics.Debug.WriteLine($"addGuestPass (Share Link): {resultText}");

                    PFAnalytics.TrackEvent($"{ApptentiveEvent.guest_pass_invite_success}_{shareResult.ShareTextResult}");

                    // Every share result except Unknown reloads the list. The reload is not
                    // awaited, so the button resets while it runs.
                    if (shareResult.ShareTextResult != ShareTextResult.Unknown)
                    {
                        TryInitializeGuestList();
                    }

                    break;
                case ResultType.ConnectionError:
                case ResultType.InternalServerError:
                case ResultType.BadRequest:
                case ResultType.ValidationError:
                default:
                    await _pfxService.ShowToastAsync(ToastMessageType.Error, LocalStrings.ServiceMessageErrorGuestPass);
                    break;
            }

            _isSharingGuestLink = false;
            OnPropertyChanged(nameof(ButtonText));
            OnPropertyChanged(nameof(ButtonIcon));
        }
        /// <summary>
        /// Only non-Android platforms send the share-close event from here.
        /// </summary>
        void TrackApptentiveCloseShareForPlatform(DevicePlatform platform)
        {
            //We track close inside DXBlackCardViewModel
            if (platform == DevicePlatform.Android) return;

            PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_link_share_close.ToString());
        }
        /// <summary>
        /// Any result other than Primary is logged as the secondary choice.
        /// </summary>
        void TrackGADeletePopupResult(string primaryButtonText, string secondButtonText, DialogResult dialogResult)
        {
            if (dialogResult == DialogResult.Primary)
            {
                ShowFirebaseLogEvent($"{FirebaseEventIds.Popup}{FirebaseEventIds.guestPassDelete}{FirebaseEventIds.primary}");
                return;
            }
            ShowFirebaseLogEvent($"{FirebaseEventIds.Popup}{FirebaseEventIds.guestPassDelete}{FirebaseEventIds.secondary}");
        }
        #endregion
    }
}
