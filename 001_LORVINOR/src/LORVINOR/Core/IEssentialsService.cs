namespace LORVINOR.Core
{
    /// <summary>
    /// The device's essentials the app's helpers use.
    /// </summary>
    public interface IEssentialsService
    {
        /// <summary>
        /// Runs the action with the app's services, on the main thread.
        /// </summary>
        Task ExecuteWithServices(Func<EssentialServices, Task> action);
    }

    /// <summary>
    /// The services an essentials action is handed: the app's progress and its analytics.
    /// </summary>
    public class EssentialServices
    {
        public ProgressNavigation Navigation { get; } = new();

        public UserPropertiesService Analytics => CoreServices.Analytics;
    }

    /// <summary>
    /// The busy state the app shows while it opens something.
    /// </summary>
    public class ProgressNavigation
    {
        public Task HideProgress()
        {
            if (Application.Current is BradeNor.App app)
                app.IsBusy = false;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Kinds of errors the app reports.
    /// </summary>
    public enum ErrorIds
    {
        /// <summary>
        /// Something the app was handed that it doesn't trust, such as an address of a forbidden scheme.
        /// </summary>
        ItsFishy
    }

    /// <summary>
    /// Which schemes of address the app hands to the system.
    /// </summary>
    public interface IAppInfoService
    {
        bool IsOpenableScheme(string scheme);
    }

    /// <summary>
    /// The app opens web, phone, mail, message, maps, App Store and Wallet addresses, and nothing else.
    /// </summary>
    public class AppInfoService : IAppInfoService
    {
        static readonly HashSet<string> s_openable = new(StringComparer.OrdinalIgnoreCase)
        {
            "http", "https", "tel", "mailto", "sms", "geo", "maps", "itms-apps", "shoebox",
        };

        public bool IsOpenableScheme(string scheme) => s_openable.Contains(scheme);
    }

    /// <summary>
    /// What the device is.
    /// </summary>
    public class CoreDeviceInfo
    {
        public string Platform { get; set; }
        public DevicePlatform PlatformType { get; set; }
        public string OperatingSystem { get; set; }
        public string Idiom { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
    }

    /// <summary>
    /// The member's offers of the reward system.
    /// </summary>
    public interface IRewardSystemHelper
    {
        int GetCurrentOffersCount();

        int GetRedeemedOffersCount();
    }
}

namespace LORVINOR.Models
{
    /// <summary>
    /// How an error is reported.
    /// </summary>
    public class ErrorOptions
    {
        public string Id { get; set; }
    }
}
