using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LORVINOR.Core;

namespace LORVINOR.Utilities
{
    public static class CommonUtilities
    {
        /// <summary>
        /// What the app tells the member site's analytics about the page it opens.
        /// </summary>
        public static AnalyticsCommonData GetAnalyticsCommonData(AnalyticsProperties analyticsProperties) =>
            new() { PageUrl = analyticsProperties.Uri?.ToString() };
    }

    public class AnalyticsCommonData
    {
        public string PageUrl { get; set; }

        public string UserDispatchToken { get; set; }

        public JObject ToJsonObject() => JObject.FromObject(this);
    }

    public static class JsonHelper
    {
        public static string SerializeObject(object value) => JsonConvert.SerializeObject(value);
    }
}
