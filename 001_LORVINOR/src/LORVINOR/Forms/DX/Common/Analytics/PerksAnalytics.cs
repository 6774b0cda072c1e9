using LORVINOR.Client.Common.Analytics.Core;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Common.Analytics.EventProperties
{
    /// <summary>
    /// An event's properties given as a command's analytics properties: a "name:id" value or the
    /// public properties of an object.
    /// </summary>
    public class ExtendedCommandAnalyticsPropertySource(object source) : IExtendedCommandAnalyticsPropertySource, IEventPropertySource
    {
        public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) =>
            new(Read().Select(p => (p.Key, (object)p.Value)));

        public IEnumerable<KeyValuePair<string, string>> Read() => new EventPropertySource<object>(source).Read();
    }
}

namespace LORVINOR.Forms.DX.Common.Analytics.Events
{
    public static class PerksEventServiceExtensions
    {
        /// <summary>
        /// The member chose a category of perks.
        /// </summary>
        public static void LogPerks_Category(this AnalyticsEventService eventService, IExtendedCommandAnalyticsPropertySource source) =>
            BradeNor.Analytics.TrackEvent("Perks_Category", source.GetAnalyticsPropertiesForCommand(null)
                .ToDictionary(p => p.Key, p => p.Value));
    }
}
