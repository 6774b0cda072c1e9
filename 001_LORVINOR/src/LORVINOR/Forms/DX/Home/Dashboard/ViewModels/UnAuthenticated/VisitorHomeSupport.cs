/*
 * Data and telemetry support for the visitor home: the recommended cards with their page triggers
 * and a builder for impression records. It also has extension methods on IUserManager that send
 * impression and action events to Analytics, plus event factories for tiles and login. A card
 * gives its RecordImpressionModel from its id and deeplink, and RecordImpressionV2 logs it and
 * passes the link on. The builder collects a trigger's carousel and screen positions into the
 * response that TrackImpressionWithPageTrigger reads.
 */
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated
{
    /// <summary>
    /// The visitor's home: the cards recommended to visitors, and the virtual tour.
    /// </summary>
    public class VisitorHomeScreen
    {
        /// <summary>
        /// Starts empty, so it is not null unless assigned null.
        /// </summary>
        public List<MobileCtaResponseUnAuth> Recommended { get; set; } = [];

        public int PositionOnScreen { get; set; }

        public HomeVirtualTour VirtualTour { get; set; }
    }

    /// <summary>
    /// A card recommended to a visitor, with the in-app-message trigger that shows it.
    /// </summary>
    public class MobileCtaResponseUnAuth : HomeCta
    {
        public string StrategyName { get; set; }

        public string Taxonomy { get; set; }

        public PageTrigger PageTrigger { get; set; }

        /// <summary>
        /// A new record on each read, built from the card's current Id and Deeplink.
        /// </summary>
        public RecordImpressionModel RecordImpressionModel => new(Id, Deeplink);
    }

    public record RecordImpressionModel(string CtaId, string Url);

    /// <summary>
    /// The in-app-message trigger of a card: its id, engagement value and how often it was shown.
    /// </summary>
    public class PageTrigger
    {
        public string Id { get; set; }

        public string UserEngagementValue { get; set; }

        public string IAMUCID { get; set; }

        /// <summary>
        /// Starts at 0, and only IncreasImpression changes it, one step at a time; nothing resets
        /// it.
        /// </summary>
        public int Impressions { get; private set; }

        public void IncreasImpression() => Impressions++;
    }

    public record PageTriggerData(PageTrigger PageTrigger);

    public record PageTriggerResponse(PageTriggerData Data, int PositionInCarousel, int PositionOnScreen, string Source, string Taxonomy);

    /// <summary>
    /// Fluent builder: each setter returns the same builder so calls chain, and a value never set
    /// stays 0 or null. Example: SetPositionOnScreen(2).SetSource("home").Build() gives carousel 0,
    /// screen 2, source "home" and a null taxonomy.
    /// </summary>
    public class PageTriggerBuilder(PageTriggerData data)
    {
        int _positionInCarousel;
        int _positionOnScreen;
        string _source;
        string _taxonomy;

        public PageTriggerBuilder SetPositionInCarousel(int position) { _positionInCarousel = position; return this; }

        public PageTriggerBuilder SetPositionOnScreen(int position) { _positionOnScreen = position; return this; }

        public PageTriggerBuilder SetSource(string source) { _source = source; return this; }

        public PageTriggerBuilder SetTaxonomy(string taxonomy) { _taxonomy = taxonomy; return this; }

        /// <summary>
        /// Build can be called more than once; each call gives a new record with the values set so
        /// far.
        /// </summary>
        public PageTriggerResponse Build() => new(data, _positionInCarousel, _positionOnScreen, _source, _taxonomy);
    }

    public static class TaxonomyExtensions
    {
        /// <summary>
        /// Trims, then lowercases with the invariant culture, so " Fitness " becomes "fitness"; a
        /// null taxonomy throws.
        /// </summary>
        public static string ToCtaTaxonomy(this string taxonomy) => taxonomy.Trim().ToLowerInvariant();
    }

    /// <summary>
    /// The engagement a visitor's cards get (impressions, clicks), recorded with the app's analytics.
    /// </summary>
    public static class UserEngagementExtensions
    {
        /// <summary>
        /// Sends the card id and the reference as the event's two properties.
        /// </summary>
        public static void TrackRereferandAction(this IUserManager userManager, string ctaId, string reference) =>
            Analytics.LogEvent("iam_reference_action", ("cta", ctaId), ("reference", reference));

        /// <summary>
        /// Reads the trigger id through response.Data.PageTrigger, so both must be set; the other
        /// values come straight from the response.
        /// </summary>
        public static void TrackImpressionWithPageTrigger(this IUserManager userManager, PageTriggerResponse response) =>
            Analytics.LogEvent("iam_impression", ("trigger", response.Data.PageTrigger.Id), ("carousel", response.PositionInCarousel),
                ("screen", response.PositionOnScreen), ("source", response.Source), ("taxonomy", response.Taxonomy));

        /// <summary>
        /// A null data logs a null trigger; the other arguments go into the event unchanged.
        /// </summary>
        public static void TrackActionWithPageTrigger(this IUserManager userManager, int sentiment, string outcome, string source,
            PageTriggerData data, int positionInCarousel, int positionOnScreen) =>
            Analytics.LogEvent("iam_action", ("trigger", data?.PageTrigger.Id), ("sentiment", sentiment), ("outcome", outcome),
                ("source", source), ("carousel", positionInCarousel), ("screen", positionOnScreen));

        /// <summary>
        /// Records that the card was shown; the card's address goes to the success handler.
        /// </summary>
        public static void RecordImpressionV2(this IUserManager userManager, RecordImpressionModel model, Action<string> onSuccess, Action<string> Error)
        {
            // A null or empty id stops here: Error gets the message, nothing is logged and
            // onSuccess is not called.
            if (string.IsNullOrEmpty(model.CtaId))
            {
                Error("The card has no id");
                return;
            }
            // The event is logged before onSuccess runs, so the handler gets the URL only after
            // the impression is recorded.
            Analytics.LogEvent("iam_record_impression", ("cta", model.CtaId));
            onSuccess(model.Url);
        }
    }

    /// <summary>
    /// The telemetry of the visitor's cards, kept in the app's log.
    /// </summary>
    public class TelemetryService
    {
        /// <summary>
        /// Passes the event's name and property dictionary to Analytics as they are.
        /// </summary>
        public void TrackEvent(TelemetryEvent telemetryEvent) => Analytics.TrackEvent(telemetryEvent.Name, telemetryEvent.Properties);

        /// <summary>
        /// Writes a Serilog warning whose template names Service, Api, Id and Message as structured
        /// properties. The arguments follow the template's order, not the parameter order.
        /// </summary>
        public void LoggError(string service, string api, string message, string id) =>
            Serilog.Log.Warning("{Service} {Api} failed for {Id}: {Message}", service, api, id, message);
    }

    public record TelemetryEvent(string Name, Dictionary<string, object> Properties);

    public static class DXUserEngagementEventDictionary
    {
        /// <summary>
        /// Shared with CTATileClickEvent, so the click event name is defined once.
        /// </summary>
        public const string CTATileClick = "cta_tile_click";

        /// <summary>
        /// Each factory builds a fresh dictionary, so a caller can change the returned properties
        /// without affecting other events.
        /// </summary>
        public static TelemetryEvent CTATileImpressionEvent(int positionOnScreen, string triggerId, string engagementValue, string strategy) =>
            new("cta_tile_impression", new() { ["screen"] = positionOnScreen, ["trigger"] = triggerId, ["engagement"] = engagementValue, ["strategy"] = strategy });

        public static TelemetryEvent CTATileImpressionFailedEvent(int positionOnScreen, string error, string triggerId, string engagementValue, string strategy) =>
            new("cta_tile_impression_failed", new() { ["screen"] = positionOnScreen, ["error"] = error, ["trigger"] = triggerId, ["engagement"] = engagementValue, ["strategy"] = strategy });

        public static TelemetryEvent CTATileClickEvent(string triggerId, string engagementValue) =>
            new(CTATileClick, new() { ["trigger"] = triggerId, ["engagement"] = engagementValue });
    }

    public static class DXLogInEventDictionary
    {
        /// <summary>
        /// Records the login start with its origin and the trigger and engagement values passed in.
        /// </summary>
        public static TelemetryEvent LoginStartedUnAuthenticated(string from, string triggerId, string engagementValue) =>
            new("login_started_unauthenticated", new() { ["from"] = from, ["trigger"] = triggerId, ["engagement"] = engagementValue });
    }

    public static class AppEvents
    {
        public static void SendEvent(string name) => Analytics.TrackEvent(name);
    }

    public static class Events
    {
        public const string EngageMissionDeepLinkOpenFromTile = "engage_mission_deeplink_open_from_tile";
    }

    public static class LoginEventHandler
    {
        /// <summary>
        /// The visitor tapped sign in on the login page the app opened for them.
        /// </summary>
        public static event Action<object> OnLoginSignInButtonTapped;

        /// <summary>
        /// Raises the static event with the given sender; with no subscriber it does nothing.
        /// Because the event is static, subscribers stay held until they unsubscribe.
        /// </summary>
        public static void SignInButtonTapped(object sender) => OnLoginSignInButtonTapped?.Invoke(sender);
    }

    /// <summary>
    /// Whether the app's parts for the signed-in experience are set up.
    /// </summary>
    public class AppInitializer
    {
        /// <summary>
        /// Always true in this code.
        /// </summary>
        public bool IsDXInitialized => true;
    }

    public static class PFNavigation
    {
        public static class URL
        {
            /// <summary>
            /// The constant's value is its own name, OPEN_DEEPLINK_WITH_CTA_ID.
            /// </summary>
            public const string OPEN_DEEPLINK_WITH_CTA_ID = nameof(OPEN_DEEPLINK_WITH_CTA_ID);
        }
    }
}
