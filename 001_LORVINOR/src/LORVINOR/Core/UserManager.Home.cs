namespace LORVINOR.Core
{
    public partial class UserManager
    {
        /// <summary>
        /// The app's user manager, for code that builds its services itself.
        /// </summary>
        public static IUserManager Instance => BradeNor.DependencyContainer.Resolve<IUserManager>();
    }

    /// <summary>
    /// The app's services, as the modules that build their parts themselves resolve them.
    /// </summary>
    public static class ModuleManager
    {
        public static ModuleContainer Container { get; } = new();

        public static T Resolve<T>() => Container.Resolve<T>();
    }

    public class ModuleContainer
    {
        public T Resolve<T>() => BradeNor.DependencyContainer.Resolve<T>();
    }
}
