using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public enum CTAImageType
    {
        Image,
        Animation
    }

    public record CTAAction(string Deeplink, ICommand ImageCommand);

    /// <summary>
    /// A call-to-action card of the dashboard: its texts, its image and where it leads.
    /// </summary>
    public record DXCallToActionTemplateViewModel
    {
        public string Id { get; init; }

        public string Title { get; init; }

        public string ActionText { get; init; }

        public string ActionIcon { get; init; }

        public CTAImageType Image { get; init; }

        public string ImageAnimationData { get; init; }

        public CTAButtonStyle? ButtonStyle { get; init; }

        public CTAAction Action { get; init; }

        public int PositionOnScreen { get; init; }

        public string Url { get; init; }

        public UnAuthenticated.PageTriggerData PageTriggerData { get; init; }

        public DXCallToActionTemplateViewModel()
        {
        }

        /// <summary>
        /// A card recommended to a visitor: a tap makes it the section's current card and runs the
        /// app's open-link command with its link, id and position.
        /// </summary>
        public DXCallToActionTemplateViewModel(UnAuthenticated.MobileCtaResponseUnAuth item, UnAuthenticated.PageTriggerData pageTriggerData,
            Action<UnAuthenticated.PageTriggerData, bool?> onThumbsUpDownChanged)
        {
            Id = item.Id;
            Title = item.Title;
            ActionText = item.ActionText;
            Url = item.Image;
            PositionOnScreen = item.Position;
            PageTriggerData = pageTriggerData;
            Action = new CTAAction(item.Deeplink, new Command(() =>
            {
                onThumbsUpDownChanged(pageTriggerData, null);
                BradeNor.DependencyContainer.Resolve<INavigationService>().ExecuteCommand(
                    UnAuthenticated.PFNavigation.URL.OPEN_DEEPLINK_WITH_CTA_ID, item.Deeplink, item.Id, null, 0, item.Position);
            }));
        }

        /// <summary>
        /// The card of a backend call-to-action; a tap on its image opens its link.
        /// </summary>
        public static DXCallToActionTemplateViewModel From(HomeCta cta) => cta is null ? null : new()
        {
            Id = cta.Id,
            Title = cta.Title,
            ActionText = cta.ActionText,
            Image = CTAImageType.Image,
            PositionOnScreen = cta.Position,
            Url = cta.Image,
            Action = new CTAAction(cta.Deeplink, new AsyncCommand(() => BradeNor.DependencyContainer.Resolve<IDeeplinkService>().OnDeeplinkOpen(cta.Deeplink)))
        };
    }

    /// <summary>
    /// A call-to-action card laid out on the dashboard as a section of its own.
    /// </summary>
    public class DXCtaCardViewModel(DXCallToActionTemplateViewModel template) : ViewModelBase
    {
        public DXCallToActionTemplateViewModel Template { get; } = template;
    }

    /// <summary>
    /// The section that tells the member the device is offline.
    /// </summary>
    public class DXNoWifiSectionViewModel : ViewModelBase
    {
        public string Text => BradeNor.Resources.Strings.DXCheckConnectionMessage;
    }

    /// <summary>
    /// A "show all" button of a dashboard section.
    /// </summary>
    public class DXShowAllButtonViewModel : ViewModelBase
    {
    }

    /// <summary>
    /// The dashboard's scroll view as its view model drives it.
    /// </summary>
    public class DashboardScrollView
    {
        public bool CanScroll { get; set; }

        public Brush Background { get; set; }
    }

    /// <summary>
    /// The dashboard's offline banner: whether the device is offline, read again on each refresh.
    /// </summary>
    public class NetworkStatusRefreshView
    {
        public bool IsOffline { get; private set; }

        public void Refresh() => IsOffline = Connectivity.Current.NetworkAccess != NetworkAccess.Internet;

        public void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e) => Refresh();
    }

    /// <summary>
    /// The loading animation shown until the dashboard's sections are built.
    /// </summary>
    public class LottieLoadingLayout
    {
        public bool IsLoading { get; private set; } = true;

        public void StopLoading() => IsLoading = false;
    }

    /// <summary>
    /// The device's network, as the dashboard listens to it.
    /// </summary>
    public class NetworkService
    {
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add => Connectivity.ConnectivityChanged += value;
            remove => Connectivity.ConnectivityChanged -= value;
        }
    }

    /// <summary>
    /// The member's ids at the app's services; it tells its listeners when they change.
    /// </summary>
    public class UserIdService
    {
        public UserIds User { get; } = new();
    }

    public class UserIds
    {
        public event EventHandler MappingsChanged;

        public void ChangeMappings() => MappingsChanged?.Invoke(this, EventArgs.Empty);
    }

    public record HomeScreenRefreshMessage;

    public record TicketUpdatedMessage;

    public record PasscodeClosedMessage;

    /// <summary>
    /// Messages the app's parts send each other, by type.
    /// </summary>
    public static class CrossPlatformEventNotificationService
    {
        static readonly Dictionary<Type, List<Delegate>> s_subscribers = new();

        public static void Subscribe<T>(Action<T> handler)
        {
            lock (s_subscribers)
            {
                if (!s_subscribers.TryGetValue(typeof(T), out var handlers))
                    s_subscribers[typeof(T)] = handlers = new List<Delegate>();
                handlers.Add(handler);
            }
        }

        public static void Unsubscribe<T>(Action<T> handler)
        {
            lock (s_subscribers)
                if (s_subscribers.TryGetValue(typeof(T), out var handlers))
                    handlers.Remove(handler);
        }

        public static void Send<T>(T message)
        {
            List<Delegate> handlers;
            lock (s_subscribers)
                handlers = s_subscribers.TryGetValue(typeof(T), out var found) ? found.ToList() : [];
            foreach (var handler in handlers.Cast<Action<T>>())
                handler(message);
        }
    }

    /// <summary>
    /// Events the app reports about its pages.
    /// </summary>
    public static class CrossPlatformEventService
    {
        public static void InvokeEvent(string name, object data) => BradeNor.Analytics.TrackEvent(name, new Dictionary<string, object> { ["data"] = data });
    }

    /// <summary>
    /// The club whose perks and details the app shows now.
    /// </summary>
    public static class PerkUpdateService
    {
        public static string CurrentClubId { get; private set; }

        public static void SetCurrentClubId(string clubId) => CurrentClubId = clubId;
    }

    public static class ClubService
    {
        public static string CurrentClub { get; private set; }

        public static void SetCurrentClub(string club) => CurrentClub = club;
    }


    /// <summary>
    /// A section that holds the member's club ticket banner (and, on arrival, its proximity view).
    /// </summary>
    public interface IHomeTicketContainer
    {
        ViewModelBase BannerViewModel { get; }
    }

    public interface IHomeTicketUponArrivalContainer : IHomeTicketContainer
    {
        ViewModelBase ProximityViewModel { get; }
    }

    /// <summary>
    /// A section shown as pages; one kept showing holds its place when the dashboard is rebuilt.
    /// </summary>
    public interface IPagerVisually
    {
        bool IsVisible { get; }

        bool KeepShow { get; }
    }

    public static class ScrollViewHelper
    {
        /// <summary>
        /// The dashboard has no section: its empty view shows, offering the membership plans when asked.
        /// </summary>
        public static event Action<Action> EmptyContentRequested;

        public static void SetContentWithEmptyView(IUserManager userManager, Func<bool> offerMembershipPlans, Action goToMembershipPlans) =>
            EmptyContentRequested?.Invoke(userManager.CurrentUserDetails is not null && offerMembershipPlans() ? goToMembershipPlans : null);

        /// <summary>
        /// Whether a view laid out at the given place shows within the width: a view not yet measured
        /// counts as shown when it is visible.
        /// </summary>
        public static bool CalculateIsViewVisible(Rect rect, View view, bool notMeasured, double width) =>
            view?.IsVisible == true && (notMeasured || rect.Width > 0 && rect.Right > 0 && rect.Left < width);
    }

    /// <summary>
    /// The app and its window as the dashboard reads them.
    /// </summary>
    public static class BradeNorApplication
    {
        public static BradeNorApplicationState Current { get; } = new();
    }

    public class BradeNorApplicationState
    {
        public BradeNorWindow MainWindow { get; } = new();
    }

    public class BradeNorWindow
    {
        /// <summary>
        /// How far from a touch a view still counts as touched, in points.
        /// </summary>
        public double HitTestResultSearchRadius => 8;
    }

    /// <summary>
    /// The app's life: it tells its listeners when the app comes back to the foreground.
    /// </summary>
    public static class PFApp
    {
        public static event EventHandler ApplicationResumed;

        public static void OnApplicationResumed() => ApplicationResumed?.Invoke(null, EventArgs.Empty);
    }

    /// <summary>
    /// The flyout root page that hosts the app's pages beside the side menu.
    /// </summary>
    public class DXMasterHamburgerMenuFlyoutRootPageViewModel : ViewModelBase
    {
        public event EventHandler SwitchClubAnimationEventHandler;

        public void OnClubSwitched() => SwitchClubAnimationEventHandler?.Invoke(this, EventArgs.Empty);
    }
}
