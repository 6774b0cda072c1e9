using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ActivityHistory;

public abstract partial class DXMyJourneyHistoryItemBase
{
    /// <summary>
    /// A history row reports its title with the commands it runs.
    /// </summary>
    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new() { { "title", Title } };
}
