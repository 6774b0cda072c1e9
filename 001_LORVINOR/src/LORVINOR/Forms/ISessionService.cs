using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// What the app's session knows: the countries it serves.
    /// </summary>
    public interface ISessionService
    {
        AppSession CurrentSession { get; }

        /// <summary>
        /// Whether the home page was shown again in this session.
        /// </summary>
        bool IsHomePageRestored { get; }
    }

    public class AppSession(IReadOnlyList<SupportedCountry> supportedCountries)
    {
        public IReadOnlyList<SupportedCountry> SupportedCountries { get; } = supportedCountries;
    }

    /// <summary>
    /// Reads the served countries from the backend once, off the main thread.
    /// </summary>
    public class SessionService(IPFX pfx) : ISessionService
    {
        readonly Lazy<AppSession> _session = new(() => new AppSession(Task.Run(pfx.GetSupportedCountries).GetAwaiter().GetResult().Response ?? []));

        public AppSession CurrentSession => _session.Value;

        public bool IsHomePageRestored => Shell.Current?.CurrentPage is BradeNor.Home.Views.HomePage;
    }
}
