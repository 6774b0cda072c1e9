namespace LORVINOR.Forms.Debug;

public partial class CheckInsDebugSettingsViewModel
{
    /// <summary>
    /// A random time span back from now (or from when the data was fetched, in local time), of up to as many days
    /// as given.
    /// </summary>
    static TimeSpan GetRandomDurationToNowOffset(bool fromDataFetchedTimeLocal, int days)
    {
        var offset = TimeSpan.FromMinutes(Random.Shared.Next(Math.Max(days, 1) * 24 * 60));
        return fromDataFetchedTimeLocal ? offset + (DateTime.Now - DateTime.UtcNow) : offset;
    }
}
