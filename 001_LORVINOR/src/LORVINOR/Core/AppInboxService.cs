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

        public async Task<int?> GetUnreadMessageCountAsync()
        {
            var response = await api.GetAsync<UnreadCount>("inbox/unread-count");
            if (!response.HasValue)
                return null;
            MessagingCenter.Send<IAppInboxService, AppInboxStateChangedEventArgs>(this, Name, new AppInboxStateChangedEventArgs(response.Response.Count > 0));
            return response.Response.Count;
        }

        public async Task<int> GetNotificationCount() => await GetUnreadMessageCountAsync() ?? throw new InvalidOperationException("The inbox could not be read");

        public void RefreshCounter() => GetUnreadMessageCountAsync().ContinueWith(t => Log.Error(t.Exception, "Inbox count failed"), TaskContinuationOptions.OnlyOnFaulted);

        class UnreadCount
        {
            public int Count { get; set; }
        }
    }
}
