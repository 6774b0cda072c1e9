// Stand-in for Plugin.Maui.Apptentive: engaged events are kept in memory, in order, and logged.
using Serilog;

namespace Plugin.Maui.Apptentive;

public class Apptentive
{
    public static Apptentive Default { get; } = new();

    readonly List<(string Event, object CustomData)> _engaged = [];

    /// <summary>The events engaged so far, with the data each came with.</summary>
    public IReadOnlyList<(string Event, object CustomData)> Engaged
    {
        get { lock (_engaged) return _engaged.ToList(); }
    }

    public void Engage(string eventName, object customData = null)
    {
        lock (_engaged)
            _engaged.Add((eventName, customData));
        Log.Information("Apptentive: engaged {Event} {@CustomData}", eventName, customData);
    }

    /// <summary>The app's event names.</summary>
    public static class Event
    {
        public const string DXMembershipPlansBlackBenefitsViewed = nameof(DXMembershipPlansBlackBenefitsViewed);
        public const string DXMembershipPlansClassicBenefitsViewed = nameof(DXMembershipPlansClassicBenefitsViewed);
        public const string DXClubInfoDetailsCallClubViewed = nameof(DXClubInfoDetailsCallClubViewed);
    }
}
