namespace LORVINOR.Core
{
    /// <summary>
    /// The app's configuration (appsettings.json).
    /// </summary>
    public interface IAppConfiguration
    {
        /// <summary>
        /// Whether the workouts offer a visitor to get started (sign up).
        /// </summary>
        bool IsGetStartedEnabled { get; }
    }
}
