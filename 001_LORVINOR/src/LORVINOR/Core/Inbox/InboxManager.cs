using Serilog;

namespace LORVINOR.Core.Inbox
{
    /// <summary>
    /// Brings the member's inbox up to date from the marketing service it reads.
    /// </summary>
    public interface IInboxManager
    {
        void SyncInboxMessages();
    }

    /// <summary>
    /// The inbox of one marketing service; the debug page picks which one the inbox reads.
    /// </summary>
    public class InboxManager : IInboxManager
    {
        static readonly Dictionary<ISalesforceService, InboxManager> Instances = new();

        readonly ISalesforceService _salesforceService;

        InboxManager(ISalesforceService salesforceService) => _salesforceService = salesforceService;

        /// <summary>
        /// The inbox manager of that marketing service, one for each.
        /// </summary>
        public static IInboxManager GetSpecialInstance(ISalesforceService salesforceService)
        {
            lock (Instances)
                return Instances.TryGetValue(salesforceService, out var manager) ? manager : Instances[salesforceService] = new(salesforceService);
        }

        /// <summary>
        /// Reads the inbox's messages and its unread count anew; the inbox's listeners hear of the count.
        /// </summary>
        public void SyncInboxMessages()
        {
            var inbox = BradeNor.DependencyContainer.Resolve<IAppInboxService>();
            inbox.UpdateMessagesListAsync().ContinueWith(async _ =>
            {
                var unread = await inbox.GetUnreadMessageCountAsync();
                Log.Information("Inbox synced through {Service}: {Count} messages, {Unread} unread", _salesforceService.GetType().Name, inbox.AppMessages.Count, unread);
            });
        }
    }
}
