using Newtonsoft.Json;
using BradeNor.Features.BillingInfo.Models;

namespace BradeNor;

public partial class StoredSettings
{
    const string AlertDisplayHistoryKey = "alert_display_history";

    /// <summary>
    /// The billing alerts shown on this device; none until one is shown.
    /// </summary>
    public AlertDisplayHistoryMobile AlertDisplayHistory
    {
        get => JsonConvert.DeserializeObject<AlertDisplayHistoryMobile>(Preferences.Get(AlertDisplayHistoryKey, "null"));
        set => Preferences.Set(AlertDisplayHistoryKey, JsonConvert.SerializeObject(value));
    }
}
