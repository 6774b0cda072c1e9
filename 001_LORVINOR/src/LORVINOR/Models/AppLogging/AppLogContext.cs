using System.Collections.Concurrent;
using System.Globalization;

namespace LORVINOR.Models.AppLogging
{
    /// <summary>
    /// The app logger's properties: what the app logged its last errors with, which go with its crash reports.
    /// </summary>
    public class AppLogContext
    {
        readonly ConcurrentDictionary<string, object> _properties = new();

        public IReadOnlyDictionary<string, object> Properties => _properties;

        public void SetProperties(IEnumerable<KeyValuePair<string, object>> properties)
        {
            foreach (var (key, value) in properties)
                _properties[key] = value;
        }

        /// <summary>
        /// The properties that have a value, as text.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> GetKeyValuePairFromProperties(IReadOnlyDictionary<string, object> properties) =>
            properties.Where(p => p.Value is not null)
                .Select(p => new KeyValuePair<string, string>(p.Key, Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
    }
}
