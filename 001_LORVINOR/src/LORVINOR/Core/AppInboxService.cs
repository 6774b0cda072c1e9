/*
 * Reads and changes the member's inbox through ApiClient. Marking a message read or deleting one
 * re-reads the unread count. Each count read updates the notification hub, sends a MessagingCenter
 * message under Name, and raises InboxStateChanged. The three then agree on whether unread
 * messages wait.
 */
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member's inbox at the backend; each count it reads tells the inbox's listeners whether
    /// unread messages wait.
    /// </summary>
    public class AppInboxService(ApiClient api) : IAppInboxService, INotificationCounterService
    {
        public string Name => nameof(AppInboxService);

        public event EventHandler<AppInboxStateChangedEventArgs> InboxStateChanged;

        /// <summary>
        /// Empty until UpdateMessagesListAsync runs.
        /// </summary>
        public IReadOnlyList<Salesforce.InboxMessage> AppMessages { get; private set; } = [];

        public async Task UpdateMessagesListAsync() =>
            AppMessages = (await api.GetAsync<List<Salesforce.InboxMessage>>("inbox/messages")).Response ?? [];

        public async Task MarkMessageReadAsync(string messageId)
        {
            // The count is re-read whatever the post answered, so listeners track the backend's
            // count.
            await api.PostAsync<object>($"inbox/messages/{Uri.EscapeDataString(messageId)}/read", new { });
            await GetUnreadMessageCountAsync();
        }

        public async Task DeleteMessageAsync(string messageId)
        {
            await api.DeleteAsync<object>($"inbox/messages/{Uri.EscapeDataString(messageId)}");
            await GetUnreadMessageCountAsync();
        }

        public async Task<int?> GetUnreadMessageCountAsync()
        {
            var response = await api.GetAsync<UnreadCount>("inbox/unread-count");
            // On a failed read, null is returned and no listener is told, so the hub keeps its old
            // count.
            if (!response.HasValue)
                return null;
            LORVINOR.Forms.DX.LeftSideMenu.ViewModels.NotificationHubManager.Instance.UnreadMessages = response.Response.Count;
            // The arguments carry only whether any message is unread: a count of 3 gives true, and
            // 0 gives false.
            var args = new AppInboxStateChangedEventArgs(response.Response.Count > 0);
            MessagingCenter.Send<IAppInboxService, AppInboxStateChangedEventArgs>(this, Name, args);
            InboxStateChanged?.Invoke(this, args);
            return response.Response.Count;
        }

        /// <summary>
        /// Unlike GetUnreadMessageCountAsync, a failed read throws here instead of answering null.
        /// </summary>
        public async Task<int> GetNotificationCount() => await GetUnreadMessageCountAsync() ?? throw new InvalidOperationException("The inbox could not be read");

        /// <summary>
        /// Fire and forget: a faulted read is only logged, and a successful one notifies the
        /// listeners as usual.
        /// </summary>
        public void RefreshCounter() => GetUnreadMessageCountAsync().ContinueWith(t => Log.Error(t.Exception, "Inbox count failed"), TaskContinuationOptions.OnlyOnFaulted);

        class UnreadCount
        {
            public int Count { get; set; }
        }
    }
}
