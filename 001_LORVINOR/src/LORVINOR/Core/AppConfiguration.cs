using Microsoft.Extensions.Configuration;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's configuration, read from its settings.
    /// </summary>
    public class AppConfiguration(IConfiguration configuration) : IAppConfiguration
    {
        public bool IsGetStartedEnabled => configuration.GetValue("IsGetStartedEnabled", true);
    }
}
