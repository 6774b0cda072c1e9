// Part of the iOS host stand-in: MAUI Essentials' platform side. MAUI throws for these on plain
// net10.0; Install hands the host's implementations to Essentials' own hooks, once, at launch.
// Geolocation answers from CoreLocation's stand-in.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace iOS.Host;

static class HostEssentials
{
    public static void Install(HostLoop loop)
    {
        Hook(typeof(Preferences), "SetDefault", new HostPreferences());
        Hook(typeof(SecureStorage), "SetDefault", new HostSecureStorage());
        Hook(typeof(FileSystem), "SetCurrent", new HostFileSystem());
        Hook(typeof(AppInfo), "SetCurrent", new HostAppInfo());
        Hook(typeof(Connectivity), "SetCurrent", new HostConnectivity());
        Hook(typeof(Launcher), "SetDefault", new HostLauncher());
        Hook(typeof(Browser), "SetDefault", new HostLauncher());
        Hook(typeof(Share), "SetDefault", new HostShare());
        Hook(typeof(Clipboard), "SetDefault", new HostClipboard());
        Hook(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Hook(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
        Hook(typeof(Battery), "SetDefault", new HostBattery());
        Hook(typeof(HapticFeedback), "SetDefault", new HostHapticFeedback());
        Hook(typeof(Geolocation), "SetDefault", new HostGeolocation());
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [new Func<bool>(() => loop.IsMainThread), new Action<Action>(a => loop.Post(_ => a(), null))]);
    }

    static void Hook(Type type, string method, object implementation) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, [implementation]);

    /// <summary>What the host's system did, in the order it happened: opened links, shares, alerts.</summary>
    public static List<string> SystemLog { get; } = new();

    public static void Record(string entry)
    {
        lock (SystemLog)
            SystemLog.Add(entry);
        Console.WriteLine($"(system) {entry}");
    }
}

sealed class HostFileSystem : IFileSystem
{
    public string CacheDirectory { get; } = Directory.CreateDirectory(Path.Combine(HostStore.DataDirectory, "Library", "Caches")).FullName;

    public string AppDataDirectory { get; } = Directory.CreateDirectory(Path.Combine(HostStore.DataDirectory, "Library")).FullName;

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

sealed class HostAppInfo : IAppInfo
{
    static readonly Assembly s_app = Assembly.GetEntryAssembly() ?? typeof(HostAppInfo).Assembly;

    public string PackageName => s_app.GetName().Name;
    public string Name => s_app.GetName().Name;
    public string VersionString => Version.ToString(3);
    /// <summary>The app's version: IOS_HOST_APP_VERSION when set (a device running an older build), else the app assembly's.</summary>
    public Version Version => Version.TryParse(Environment.GetEnvironmentVariable("IOS_HOST_APP_VERSION"), out var version)
        ? version
        : s_app.GetName().Version ?? new Version(1, 0, 0);
    public string BuildString => Version.Revision.ToString();
    public void ShowSettingsUI() => HostEssentials.Record("settings opened");
    /// <summary>
    /// Always light, where iOS reports the appearance the user has chosen.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

sealed class HostConnectivity : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
    public NetworkAccess NetworkAccess => NetworkAccess.Internet;
    /// <summary>
    /// The network never changes here, so handlers are dropped and this event never fires.
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}

sealed class HostLauncher : ILauncher, IBrowser
{
    /// <summary>
    /// Every URI counts as openable, where iOS asks whether some installed app handles its scheme.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) { HostEssentials.Record($"open {uri}"); return Task.FromResult(true); }
    public Task<bool> OpenAsync(OpenFileRequest request) { HostEssentials.Record($"open file {request.File?.FullPath}"); return Task.FromResult(true); }
    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => OpenAsync(uri);
}

sealed class HostShare : IShare
{
    /// <summary>
    /// No share sheet appears: the request is only written to the system log and the task ends at
    /// once.
    /// </summary>
    public Task RequestAsync(ShareTextRequest request) { HostEssentials.Record($"share {request.Title} {request.Text} {request.Uri}".TrimEnd()); return Task.CompletedTask; }
    public Task RequestAsync(ShareFileRequest request) { HostEssentials.Record($"share file {request.File?.FullPath}"); return Task.CompletedTask; }
    public Task RequestAsync(ShareMultipleFilesRequest request) { HostEssentials.Record($"share {request.Files?.Count} files"); return Task.CompletedTask; }
}

sealed class HostClipboard : IClipboard
{
    string _text;
    public bool HasText => !string.IsNullOrEmpty(_text);
    public Task SetTextAsync(string text) { _text = text; ClipboardContentChanged?.Invoke(this, EventArgs.Empty); return Task.CompletedTask; }
    public Task<string> GetTextAsync() => Task.FromResult(_text);
    public event EventHandler<EventArgs> ClipboardContentChanged;
}

sealed class HostDeviceInfo : IDeviceInfo
{
    public string Model => "iPhone";
    public string Manufacturer => "Apple";
    public string Name => "iPhone";
    public string VersionString => "18.0";
    public Version Version => new(18, 0);
    public DevicePlatform Platform => DevicePlatform.iOS;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

sealed class HostDeviceDisplay : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo => new(1170, 2532, 3, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
}

sealed class HostBattery : IBattery
{
    public double ChargeLevel => 1;
    public BatteryState State => BatteryState.Full;
    public BatteryPowerSource PowerSource => BatteryPowerSource.AC;
    public EnergySaverStatus EnergySaverStatus => EnergySaverStatus.Off;
    public event EventHandler<BatteryInfoChangedEventArgs> BatteryInfoChanged { add { } remove { } }
    public event EventHandler<EnergySaverStatusChangedEventArgs> EnergySaverStatusChanged { add { } remove { } }
}

/// <summary>The device's taptic engine: it gives the tap, which the screen has nothing to show for.</summary>
sealed class HostHapticFeedback : IHapticFeedback
{
    public bool IsSupported => true;
    public void Perform(HapticFeedbackType type) { }
}

/// <summary>The device's position from the location manager (CoreLocation's stand-in), as MAUI's iOS geolocation answers it.</summary>
sealed class HostGeolocation : IGeolocation
{
    public bool IsEnabled => CoreLocation.CLLocationManager.LocationServicesEnabled;
    public bool IsListeningForeground => false;

    public Task<Location> GetLastKnownLocationAsync() => GetLocationAsync(new GeolocationRequest(), CancellationToken.None);

    /// <summary>Without the member's permission MAUI throws, as here.</summary>
    public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
    {
        // The request's accuracy and timeout and the token are not used: the manager's current
        // Location comes back at once.
        var status = CoreLocation.CLLocationManager.Status;
        if (status is not (CoreLocation.CLAuthorizationStatus.AuthorizedWhenInUse or CoreLocation.CLAuthorizationStatus.AuthorizedAlways))
            throw new PermissionException($"LocationWhenInUse permission was not granted: {status}");
        var location = new CoreLocation.CLLocationManager().Location;
        return Task.FromResult(location is null ? null : new Location(location.Coordinate.Latitude, location.Coordinate.Longitude, (DateTime)location.Timestamp));
    }

    /// <summary>
    /// Listening never starts here: this answers false, so LocationChanged never fires.
    /// </summary>
    public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
    public void StopListeningForeground() { }
    public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
    public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
}
