namespace BradeNor.AppLifecycle;

/// <summary>
/// The running app: its services, once the MAUI app is built.
/// </summary>
public static class MobileApplication
{
    public static IServiceProvider ServiceProvider => IPlatformApplication.Current?.Services;
}
