namespace LORVINOR.Core.Salesforce
{
    /// <summary>
    /// A message in the member's inbox: its subject, the page that shows it, when it came, whether it was read.
    /// </summary>
    public class InboxMessage
    {
        public string Id { get; set; }

        public string Subject { get; set; }

        public string Url { get; set; }

        public DateTime SentAt { get; set; }

        public bool Read { get; set; }
    }

    /// <summary>
    /// The messages' notifications: reading a message takes its notification away.
    /// </summary>
    public class MobileServiceMessageManager
    {
        public static MobileServiceMessageManager Instance { get; } = new();

        public Task DeleteNotificationAboutAsync(string messageId) =>
            BradeNor.DependencyContainer.Resolve<IAppInboxService>().MarkMessageReadAsync(messageId);
    }
}
