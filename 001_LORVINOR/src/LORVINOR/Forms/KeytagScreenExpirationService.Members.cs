using BradeNor;

namespace LORVINOR.Forms;

public partial class KeytagScreenExpirationService
{
    /// <summary>
    /// The keytag page on screen is closed once its keytag has expired.
    /// </summary>
    public bool CloseKeytagIfExpired()
    {
        var navigation = Shell.Current?.Navigation;
        if (!IsExpired || navigation?.NavigationStack.LastOrDefault() is not DXKeytagPage)
            return false;
        MainThread.BeginInvokeOnMainThread(async () => await navigation.PopAsync());
        return true;
    }

    /// <summary>
    /// Android tells that the app enters the background apart from deactivating it; it pauses the
    /// timer the same way.
    /// </summary>
    void OnEnteredBackground() => AppDeactivated();
}

/// <summary>
/// The app's services as the platform code reaches them.
/// </summary>
public static class CoreBridge
{
    public static CoreContainer Container => IPlatformApplication.Current?.Services is { } services ? new CoreContainer(services) : null;
}

public class CoreContainer(IServiceProvider services)
{
    public T Resolve<T>() => services.GetService<T>();
}

/// <summary>
/// The device's lifecycle events by route, where the platform has them apart from the app's (Android).
/// </summary>
public interface IDeviceLifecycleEventsService
{
    void RegisterHandlerToEvent(string route, Action handler);

    void RemoveHandlerFromEvent(string route, Action handler);
}

public static class CoreLifecycleEvents
{
    public static class AppEnteringBackground
    {
        public const string Route = "lifecycle/app-entering-background";
    }
}
