namespace LORVINOR.Core
{
    /// <summary>
    /// The app's registered services, for the view models that find their own.
    /// </summary>
    public static class ServiceLocator
    {
        public static T GetService<T>() => BradeNor.DependencyContainer.Resolve<T>();

        /// <summary>
        /// The app's services.
        /// </summary>
        public static IServiceProvider Current => IPlatformApplication.Current?.Services;

        public static T GetRequiredService<T>() => BradeNor.DependencyContainer.Resolve<T>();

        public static T Resolve<T>() => BradeNor.DependencyContainer.Resolve<T>();
    }
}
