/*
 * Keeps the inbox message list in step with the inbox service while the page is on screen.
 * PageAppearing subscribes to InboxStateChanged and PageDisappearing unsubscribes, so updates only
 * arrive between those two calls. On each change, the service refreshes its list and Messages is
 * replaced by a new collection built from AppMessages. The "not now" handler stores false for push
 * permission, resets the reminder status and then disposes the view model. Widget selection
 * disposes the view model before navigating to the chosen page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using LORVINOR.Core.AppInbox;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Salesforce;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Utilities;
using System.Windows.Input;

namespace BradeNor.DX.Messages.Models;

public partial class InboxMessagesViewModel : ViewModelBase
{
    /// <summary>
    /// NotNowHandler writes false under this key in the key-value store.
    /// </summary>
    private const string KeyPushAlowed = "PushNotificationsAlowed";
    private const string KeyPushRequestCounter = "PushNotificationsRequestCounter";

    private readonly IAppInboxService _inboxService;
    private readonly INotificationService _notificationService;
    private readonly IPushNotification _pushNotification;
    private readonly IKVPStoreService _kvpStoreService;

    private SmartObservableCollection<InboxMessage> _messages;
    private InboxPageState _inboxPageState;

    public SmartObservableCollection<InboxMessage> Messages
    {
        get => _messages;
        set => SetField(ref _messages, value);
    }

    public InboxPageState InboxPageState
    {
        get => _inboxPageState;
        set => SetField(ref _inboxPageState, value);
    }

    public ICommand DeleteMessageCommand { get; }
    public ICommand MessageSelectedCommand { get; }
    public ICommand AllowNotificationsCommand { get; }
    public ICommand NotNowCommand { get; }

    public override void PageAppearing()
    {
        base.PageAppearing();
        // This pairs with the removal in PageDisappearing, so repeated appearances never stack
        // duplicate handlers.
        _inboxService.InboxStateChanged += OnAppInboxStateChanged;
    }

    public override void PageDisappearing()
    {
        base.PageDisappearing();
        _inboxService.InboxStateChanged -= OnAppInboxStateChanged;
    }

    /// <summary>
    /// Because this handler is async void, it runs when raised and the caller does not await it.
    /// </summary>
    private async void OnAppInboxStateChanged(object sender, AppInboxStateChangedEventArgs args)
    {
        await _inboxService.UpdateMessagesListAsync();
        // SetField raises a change for the whole property, so bindings pick up a fresh list.
        Messages = new SmartObservableCollection<InboxMessage>(_inboxService.AppMessages);
    }

    private void NotNowHandler()
    {
        _kvpStoreService.SetValue(KeyPushAlowed, false);
        _notificationService.ResetReminderStatus();

        // Dispose runs only after the setting and reminder reset are stored.
        Dispose();
    }

    private void OnWidgetSelecting(string selection)
    {
        Dispose();
        DXNavigationHelper.NavigateToPageFromWidget(selection);
    }
}
