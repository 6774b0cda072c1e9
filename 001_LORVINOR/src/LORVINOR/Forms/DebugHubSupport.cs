using System.Globalization;
using System.Net;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using MonkeyCache;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's cache (the barrel of values it keeps).
    /// </summary>
    public static class CrossCache
    {
        public static Barrel Current => Barrel.Current;
    }

    public static class QDConstants
    {
        /// <summary>
        /// The key of the cached white-label entries.
        /// </summary>
        public const string CACHE_KEY_PREFIX_WHITE_LABEL = "WhiteLabel";
    }

    /// <summary>
    /// The cookies the app's backend calls keep.
    /// </summary>
    public static class ServiceHelper
    {
        public static CookieContainer Cookies { get; } = new();

        public static void RemoveAllCookies()
        {
            foreach (Cookie cookie in Cookies.GetAllCookies())
                cookie.Expired = true;
        }
    }

    /// <summary>
    /// The running app.
    /// </summary>
    public static class QDMauiApplication
    {
        public static BradeNor.App Current => BradeNor.App.Current;
    }

    public enum AppointmentNotificationName
    {
        TestNotification
    }

    /// <summary>
    /// The local notifications of the member's appointments, tagged by their names.
    /// </summary>
    public class AppointmentManager
    {
        const string TagPrefix = "appointment_";

        public static AppointmentManager Instance { get; } = new();

        public void ScheduleAppointmentNotification(DateTime appointmentDate, AppointmentNotificationName name) =>
            BradeNor.DependencyContainer.Resolve<LORVINOR.iOS.Services.Notifications.NotificationServiceiOS>()
                .ScheduleNotification(appointmentDate.ToUniversalTime(), (int)name, TagPrefix + name, "Appointment", name.ToString());

        public void RemoveAllAppointmentNotification() =>
            UserNotifications.UNUserNotificationCenter.Current.GetPendingNotificationRequests(pending =>
                UserNotifications.UNUserNotificationCenter.Current.RemovePendingNotificationRequests(
                    pending.Select(r => r.Identifier).Where(id => id.StartsWith(TagPrefix)).ToArray()));
    }

    /// <summary>
    /// The device's settings of the app.
    /// </summary>
    public class CrossAppSettings
    {
        public static CrossAppSettings Current { get; } = new();

        public void OpenPermissionSettingsUI() => AppInfo.Current.ShowSettingsUI();
    }

    /// <summary>
    /// What the app keeps at hand: the languages it speaks.
    /// </summary>
    public static class GlobalCache
    {
        public static Task<List<Language>> GetCachedAvailableLanguages(bool refresh) => Task.FromResult(new AppPreload().SupportedLanguages);
    }

    /// <summary>
    /// The app's services.
    /// </summary>
    public static class DependInject
    {
        public static IServiceProvider ServiceProvider => MauiProgram.Services;

        public static T Service<T>() => ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>
    /// Creates a page and hands its view model the parameters it takes.
    /// </summary>
    public static class ContentPageRouter
    {
        public static T GetPageFor<T>(Dictionary<string, object> parameters) where T : Page, new()
        {
            var page = new T();
            (page.BindingContext as IPageParameters)?.Initialize(parameters);
            return page;
        }
    }

    /// <summary>
    /// A view model that takes the parameters of the page it is created with.
    /// </summary>
    public interface IPageParameters
    {
        void Initialize(IReadOnlyDictionary<string, object> parameters);
    }

    public static class QDKeyConstants
    {
        public const string SHOW_BUYER_IDENTITY_VERIFICATION_BUTTONS = nameof(SHOW_BUYER_IDENTITY_VERIFICATION_BUTTONS);
    }

    /// <summary>
    /// The features the app's configuration turns on or off.
    /// </summary>
    public static class ToggleFeatures
    {
        public static bool IsBuyerIdentityVerificationEnabled() =>
            !BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().IsFeatureFreezed("BuyerIdentityVerification");
    }

    /// <summary>
    /// The Stripe join flow's test settings.
    /// </summary>
    public class CrossStripe
    {
        public static CrossStripe Current { get; } = new();

        public Task Show() => Shell.Current.Navigation.PushAsync(new BradeNor.Features.Debug.Stripe.Views.StripeDebugPage());
    }
}

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's realm.
    /// </summary>
    public static class GlobalRealm
    {
        public static void EmptyAll()
        {
            var realm = LORVINOR.Forms.RealmDataService.Realm;
            realm.Write(realm.RemoveAll);
        }
    }

    public partial class Language
    {
        /// <summary>
        /// Whether the app speaks it now.
        /// </summary>
        public bool Current => LanguageCode == CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
    }
}
