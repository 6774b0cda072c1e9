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

        /// <summary>
        /// A link that came from outside the app's link SDK (such as a marketing push): what led to it, and
        /// whether a push carried it.
        /// </summary>
        public LinkIntent(string url, IntentTypes intentType, bool isFromPush) : this(url, null)
        {
            Type = intentType;
            IsFromPush = isFromPush;
        }

        public string RawData { get; }

        /// <summary>
        /// What the link asks the app to open.
        /// </summary>
        public IntentTypes Type { get; init; }

        public LinkOptions Options { get; }

        public string Url => RawData;

        public override string ToString() => RawData;

        public Uri ToUri() => Uri.TryCreate(RawData, UriKind.Absolute, out var uri) ? uri : null;

        /// <summary>
        /// Whether the link came with a push notification.
        /// </summary>
        public bool IsFromPush { get; init; }

        public bool IsFindAClubIntent => Type == IntentTypes.FindAClub;

        public bool IsChooseClubIntent => Type == IntentTypes.ChooseClub;

        public bool IsInClubJoin => Type == IntentTypes.InClubJoin;

        public bool IsLinkMember => Type == IntentTypes.LinkMember;

        /// <summary>
        /// The value of a query parameter of the link (a marketing link names its campaign's choices there), or null.
        /// </summary>
        public string GetPardotQueryValue(string name) => ParamCollection.GetValueOrDefault(name);

        public bool IsBlackCardGuestInvitation => Type == IntentTypes.BlackCardGuestInvitation;

        public bool IsKeytag => Type == IntentTypes.Keytag;

        public bool IsContactClubIntent => Type == IntentTypes.ContactClub;

        public bool IsDigitalMembership => Type == IntentTypes.DigitalMembership;

        public bool IsClubTourIntent => Type == IntentTypes.ClubTour;

        /// <summary>
        /// The link's query parameters, by name, for the handlers that read them.
        /// </summary>
        public Dictionary<string, string> Params => ParamCollection;

        /// <summary>
        /// The link's query parameters, by name, as the program link reads them.
        /// </summary>
        public Dictionary<string, string> Data => ParamCollection;

        /// <summary>
        /// The link as it came.
        /// </summary>
        public Uri OriginalLink => ToUri();

        /// <summary>
        /// Whether the link is written in the app's own scheme ("pf:") rather than as a web address.
        /// </summary>
        public bool IsVelleNiaScheme => ToUri()?.Scheme == "pf";

        /// <summary>
        /// The name of what the link asks for: the last segment of its path (or of the deeplink path given; an app
        /// link's up to its first colon), without dashes and underscores, as the intent types are named.
        /// </summary>
        public static string NameOf(string path) => path?.TrimEnd('/').Split('/')[^1].Split(':')[0].Replace("-", "").Replace("_", "");

        bool Names(string name) => string.Equals(NameOf(ToUri()?.AbsolutePath), name, StringComparison.OrdinalIgnoreCase);

        public bool IsPurchaseIntent => Names("purchase");

        public bool IsConvertIntent => Names("convert");

        public bool IsUpgradeIntent => Names("upgrade");

        public bool IsRenewalIntent => Names("renewal");

        public bool IsPerkUptradeIntent => Names("perkuptrade");

        public bool IsRedirectEDXIntent => Names("redirectedx");

        /// <summary>
        /// The link's query parameters, by name.
        /// </summary>
        public Dictionary<string, string> ParamCollection =>
            ToUri() is { } uri && System.Web.HttpUtility.ParseQueryString(uri.Query) is var query
                ? query.AllKeys.Where(k => k != null).ToDictionary(k => k, k => query[k])
                : new();
    }

    /// <summary>
    /// The names of the query parameters links carry.
    /// </summary>
    public static class LinkQueryReferences
    {
        public const string Region = "region";

        public const string MemberId = "memberId";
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
