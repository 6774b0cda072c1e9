namespace LORVINOR.Core
{
    /// <summary>
    /// The named values sent with an analytics event.
    /// </summary>
    public class AnalyticsProperties : Dictionary<string, object>
    {
        public AnalyticsProperties()
        {
        }

        /// <summary>
        /// What the screen adds to the event, when it adds anything.
        /// </summary>
        public AnalyticsViewProperties ViewProperties { get; set; }

        /// <summary>
        /// The address of the page the event is about.
        /// </summary>
        public Uri Uri
        {
            get => TryGetValue("uri", out var uri) ? uri as Uri : null;
            set => this["uri"] = value;
        }

        public AnalyticsProperties(BradeNor.Models.Analytics.EventCategory category)
        {
            this["category"] = category.ToString();
        }

        public AnalyticsProperties(IEnumerable<(string Name, object Value)> properties)
        {
            foreach (var (name, value) in properties)
                this[name] = value;
        }

        /// <summary>
        /// Adds the value under the name, unless it is null or empty text.
        /// </summary>
        public AnalyticsProperties AddNonEmpty(string name, object value)
        {
            if (!string.IsNullOrEmpty(value?.ToString()))
                this[name] = value;
            return this;
        }

        /// <summary>
        /// Adds the properties of the context that these do not hold yet.
        /// </summary>
        public AnalyticsProperties Enrich(IEnumerable<KeyValuePair<string, object>> context)
        {
            foreach (var (name, value) in context)
                TryAdd(name, value);
            return this;
        }
    }

    /// <summary>
    /// Values a screen adds to an event it sends.
    /// </summary>
    public class AnalyticsViewProperties
    {
        public IEnumerable<KeyValuePair<string, string>> AdditionalProperties { get; set; } = [];
    }
}
