namespace BradeNor.DX.ClubInfo.ViewModels
{
    /// <summary>
    /// Whether a club opens on a day: all day as usual, not at all, or for shorter hours.
    /// </summary>
    public enum ClubAvailabilityStatus
    {
        Open,
        Closed,
        ShortHours
    }
}
