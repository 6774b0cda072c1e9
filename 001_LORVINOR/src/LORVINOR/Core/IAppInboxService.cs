namespace LORVINOR.Core
{
    /// <summary>
    /// The member's inbox of messages; it tells its listeners (by its Name) when messages are read or come.
    /// </summary>
    public interface IAppInboxService
    {
        string Name { get; }

        Task<int?> GetUnreadMessageCountAsync();
    }

    public class AppInboxStateChangedEventArgs(bool unread) : EventArgs
    {
        public bool Unread { get; } = unread;
    }

    /// <summary>
    /// Counts what the member has not seen yet: the unread messages of the inbox.
    /// </summary>
    public interface INotificationCounterService
    {
        Task<int> GetNotificationCount();

        void RefreshCounter();
    }
}
