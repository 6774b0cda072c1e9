namespace LORVINOR.Core
{
    /// <summary>
    /// The member's inbox of messages; it tells its listeners (by its Name) when messages are read or come.
    /// </summary>
    public interface IAppInboxService
    {
        string Name { get; }

        Task<int?> GetUnreadMessageCountAsync();

        /// <summary>
        /// The unread messages among those the inbox keeps on the device (as it last read them).
        /// </summary>
        Task<int?> GetUnreadMessageCountCoreDataAsync() => Task.FromResult<int?>(AppMessages?.Count(m => !m.Read));

        /// <summary>
        /// Raised when messages are read, deleted or come.
        /// </summary>
        event EventHandler<AppInboxStateChangedEventArgs> InboxStateChanged;

        /// <summary>
        /// The messages as the inbox last read them, newest first.
        /// </summary>
        IReadOnlyList<Salesforce.InboxMessage> AppMessages { get; }

        Task UpdateMessagesListAsync();

        Task MarkMessageReadAsync(string messageId);

        Task DeleteMessageAsync(string messageId);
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
