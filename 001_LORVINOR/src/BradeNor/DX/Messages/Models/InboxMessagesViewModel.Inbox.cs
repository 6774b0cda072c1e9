/*
 * Builds the inbox view model from the injected services, derives InboxPageState from Messages,
 * and creates the commands that open, delete and postpone messages. The constructor calls
 * OnAppInboxStateChanged once itself, and Dispose detaches that handler from InboxStateChanged.
 */
using LORVINOR.Core;
using LORVINOR.Core.AppInbox;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Salesforce;
using LORVINOR.Forms.Messages;
using LORVINOR.Utilities;

namespace BradeNor.DX.Messages.Models;

public partial class InboxMessagesViewModel
{
    /// <summary>
    /// Reads the member's messages as the page opens; a message opens on its page, or is deleted at
    /// the backend, and the inbox's change reloads the list.
    /// </summary>
    public InboxMessagesViewModel(IAppInboxService inboxService, INotificationService notificationService,
        IPushNotification pushNotification, IKVPStoreService kvpStoreService)
    {
        _inboxService = inboxService;
        _notificationService = notificationService;
        _pushNotification = pushNotification;
        _kvpStoreService = kvpStoreService;
        PropertyChanged += (_, e) =>
        {
            // Only a change of Messages re-derives the state: an empty list gives Empty, and a
            // list of three gives Messages.
            if (e.PropertyName == nameof(Messages))
                InboxPageState = Messages.Count == 0 ? InboxPageState.Empty : InboxPageState.Messages;
        };
        // The can-execute check keeps a null message from opening a page.
        MessageSelectedCommand = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand<InboxMessage>(message =>
            Navigation.PushAsync(new InboxMessageWebPage { BindingContext = new InboxMessageWebPageViewModel(message) }), message => message is not null);
        DeleteMessageCommand = new CommunityToolkit.Mvvm.Input.AsyncRelayCommand<InboxMessage>(message => _inboxService.DeleteMessageAsync(message.Id));
        NotNowCommand = new Command(NotNowHandler);
        // Called directly, with null event arguments, before any change event arrives.
        OnAppInboxStateChanged(this, null);
    }

    public void Dispose() => _inboxService.InboxStateChanged -= OnAppInboxStateChanged;
}
