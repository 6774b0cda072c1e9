using BradeNor.Resources;
using LORVINOR.Core.Interfaces;
using Newtonsoft.Json;

namespace LORVINOR.Core
{
    /// <summary>
    /// Tells its listeners when the device goes on or off line.
    /// </summary>
    public static class GlobalOfflineMode
    {
        static GlobalOfflineMode() => Connectivity.ConnectivityChanged += (_, _) => OnOnlineChanged?.Invoke();

        public static event Func<Task> OnOnlineChanged;
    }

    /// <summary>
    /// Who uses the app: a session without a signed-in member is not a member's.
    /// </summary>
    public static class AppProfile
    {
        public static bool NotMemberSession => !BradeNor.DependencyContainer.Resolve<IAppAuthentication>().IsUserAuthenticated;
    }

    /// <summary>
    /// The member's app preferences kept on the device.
    /// </summary>
    public static class AppPreferences
    {
        public static bool? ShouldShowConfetti
        {
            get => Preferences.ContainsKey(nameof(ShouldShowConfetti)) ? Preferences.Get(nameof(ShouldShowConfetti), false) : null;
            set
            {
                if (value is { } show)
                    Preferences.Set(nameof(ShouldShowConfetti), show);
                else
                    Preferences.Remove(nameof(ShouldShowConfetti));
            }
        }
    }

    public static class PreferencesUtility
    {
        const string AccessCodeKey = "AccessCode";

        /// <summary>
        /// Whether the access code the member last entered carries the continue marker.
        /// </summary>
        public static bool SavedAccessCodeContainsContinue() =>
            Preferences.Get(AccessCodeKey, string.Empty).Contains("continue", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The member's data the app keeps while it runs: their primary club and whether they are in it.
    /// </summary>
    public static class DataProvider
    {
        public static CoreDataBase CoreDataBase { get; set; }
    }

    public class CoreDataBase
    {
        public Metadata PrimaryClub { get; set; }

        public bool CheckedIn { get; set; }
    }

    public static class VisitsCore
    {
        public static Task<bool> IsUserCheckedIn() => Task.FromResult(DataProvider.CoreDataBase?.CheckedIn == true);
    }

    /// <summary>
    /// A club as the app keeps it in its clubs list, with how full it is.
    /// </summary>
    public class Clubs
    {
        public Metadata Metadata { get; set; } = new();

        public string Name { get; set; }

        public int? ClubOccupancy { get; set; }

        public int ClubOccupancyColor { get; set; }
    }

    public class Metadata
    {
        public string Id { get; set; }
    }

    public static class JSONUtilities
    {
        public static T DeserializeFromString<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json);

        public static string SerializeToString(object value) => JsonConvert.SerializeObject(value);
    }

    /// <summary>
    /// The app's bundled icons.
    /// </summary>
    public static class Icon
    {
        public const string capacity_occupancy_low = nameof(capacity_occupancy_low);
        public const string capacity_occupancy_med = nameof(capacity_occupancy_med);
        public const string capacity_occupancy_high = nameof(capacity_occupancy_high);
    }

    public static class IconProvider
    {
        public static Task<ImageSource> GetIcon(string icon) => Task.FromResult(icon is null ? null : ImageSource.FromFile($"{icon}.png"));
    }

    public static class Localization
    {
        public static class Locales
        {
            public static string ForYou_Login_Text => Strings.ResourceManager.GetString(nameof(ForYou_Login_Text));
        }
    }

    public static class Internals
    {
        public static Task SafeInvokeOnMainThread(Action action) => MainThread.InvokeOnMainThreadAsync(action);
    }
}
