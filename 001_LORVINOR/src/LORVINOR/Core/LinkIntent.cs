namespace LORVINOR.Core
{
    /// <summary>
    /// A link the app was asked to open: its raw text and the options read from it.
    /// </summary>
    public class LinkIntent
    {
        public LinkIntent(string rawData, LinkOptions options)
        {
            RawData = rawData;
            Options = options;
        }

        public string RawData { get; }

        /// <summary>
        /// What the link asks the app to open.
        /// </summary>
        public IntentTypes Type { get; init; }

        public LinkOptions Options { get; }
    }

    /// <summary>
    /// What a link asks for: the action, its name and domain, and whether the link is the app's own.
    /// </summary>
    public class LinkOptions
    {
        readonly bool _isPFLink;

        public LinkOptions(string action, string actionName, string actionDomain, bool isPFLink)
        {
            Action = action;
            ActionName = actionName;
            ActionDomain = actionDomain;
            _isPFLink = isPFLink;
        }

        public string Action { get; }

        public string ActionName { get; }

        public string ActionDomain { get; }

        public bool IsPFLink() => _isPFLink;
    }
}
