using BradeNor.Features.BillingInfo.Models;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace LORVINOR.Core.RemoteSettings
{
    /// <summary>
    /// The billing popups' display settings as the remote configuration publishes them (BillingAlertSettings, a
    /// JSON list), else as the app's settings give them, and the popups' display history the app keeps.
    /// </summary>
    public class BillingAlertSettingsParser
    {
        const string SettingsKey = "BillingAlertSettings";

        public static BillingAlertSettingsParser Default { get; } = new();

        public List<AlertDisplaySettings> GetAlertSettings()
        {
            var published = BradeNor.DependencyContainer.Resolve<LORVINOR.Core.Interfaces.IRemoteConfiguration>()?.GetString(SettingsKey);
            return !string.IsNullOrEmpty(published)
                ? JsonConvert.DeserializeObject<List<AlertDisplaySettings>>(published) ?? []
                : BradeNor.DependencyContainer.Resolve<IConfiguration>().GetSection(SettingsKey).Get<List<AlertDisplaySettings>>() ?? [];
        }

        /// <summary>
        /// The popups shown on this device, by the alert's name.
        /// </summary>
        public List<AlertDisplayHistory> GetDisplayHistories() =>
            (BradeNor.Settings.Current.AlertDisplayHistory?.AlertsDisplayHistory ?? [])
                .Select(history => { history.AlertName ??= history.Type.ToString(); return history; })
                .ToList();
    }
}
