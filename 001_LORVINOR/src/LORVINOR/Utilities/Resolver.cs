namespace LORVINOR.Utilities
{
    /// <summary>
    /// The app's services, for the code that finds them itself.
    /// </summary>
    public static class Resolver
    {
        public static IServiceProvider ServiceProvider => LORVINOR.Forms.MauiProgram.Services;

        public static T Resolve<T>() => ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>
    /// The names analytics gives the app's screens.
    /// </summary>
    public static class PageNames
    {
        public static class Debug
        {
            public const string LocationDebug = "Location Debug";
        }
    }
}
