using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// What the app's session knows: the countries it serves.
    /// </summary>
    public interface ISessionService
    {
        Session CurrentSession { get; }
    }

    public class Session(IReadOnlyList<SupportedCountry> supportedCountries)
    {
        public IReadOnlyList<SupportedCountry> SupportedCountries { get; } = supportedCountries;
    }

    /// <summary>
    /// Reads the served countries from the backend once, off the main thread.
    /// </summary>
    public class SessionService(IPFX pfx) : ISessionService
    {
        readonly Lazy<Session> _session = new(() => new Session(Task.Run(pfx.GetSupportedCountries).GetAwaiter().GetResult().Response ?? []));

        public Session CurrentSession => _session.Value;
    }
}
