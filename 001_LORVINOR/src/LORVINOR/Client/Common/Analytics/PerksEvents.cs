using LORVINOR.Client.Common.Analytics.Interfaces;

namespace LORVINOR.Client.Common.Analytics.Interfaces
{
    /// <summary>
    /// A property that an analytics event carries.
    /// </summary>
    public interface IEventProperty
    {
    }

    /// <summary>
    /// An analytics event: its name and the properties its sources give it.
    /// </summary>
    public interface IAnalyticsEvent
    {
        string Name { get; }

        IDictionary<string, string> Properties { get; }
    }
}

namespace LORVINOR.Client.Common.Analytics.Core
{
    public enum AnalyticsComponentType
    {
        Content
    }

    /// <summary>
    /// Where an event's properties come from.
    /// </summary>
    public interface IEventPropertySource
    {
        IEnumerable<KeyValuePair<string, string>> Read();
    }

    /// <summary>
    /// Properties read from objects: each public property that holds a value.
    /// </summary>
    public class EventPropertySource<T>(params object[] sources) : IEventPropertySource
    {
        public IEnumerable<KeyValuePair<string, string>> Read() =>
            sources.Where(s => s is not null && s is not string).SelectMany(s => s.GetType().GetProperties()
                .Select(p => new KeyValuePair<string, string>(p.Name, p.GetValue(s) is System.Collections.IEnumerable list and not string
                    ? string.Join(",", list.Cast<object>()) : p.GetValue(s)?.ToString()))
                .Where(p => p.Value is not null))
            .Concat(sources.OfType<string>().Select(s => new KeyValuePair<string, string>("value", s)));
    }

    /// <summary>
    /// An event named after its type, with the properties of its sources.
    /// </summary>
    public abstract class AnalyticsEvent(params IEventPropertySource[] sources) : IAnalyticsEvent
    {
        public virtual string Name => GetType().Name;

        public IDictionary<string, string> Properties { get; } =
            sources.SelectMany(s => s.Read()).GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.Last().Value);
    }

    /// <summary>
    /// Sends the app's analytics events to the analytics service.
    /// </summary>
    public class AnalyticsEventService
    {
        public void Send(IAnalyticsEvent analyticsEvent) =>
            BradeNor.Analytics.TrackEvent(analyticsEvent.Name, analyticsEvent.Properties.ToDictionary(p => p.Key, p => (object)p.Value));
    }

    /// <summary>
    /// The member's device as analytics names it.
    /// </summary>
    public static class MemberUtilities
    {
        public static DeviceContext AriaDeviceContext { get; } = new();

        public class DeviceContext
        {
            public string AnalyticsComponentRenderingId { get; } = Guid.NewGuid().ToString("N");
        }
    }
}
