using System.Collections;

namespace BradeNor.DX.CheckInHistory
{
    /// <summary>
    /// What the check-in list is told to do with its items.
    /// </summary>
    public abstract record CheckInScrollMessage;

    /// <summary>
    /// Insert the check-in at the index.
    /// </summary>
    public record OnCheckInScrolledMessage(int Value, CheckInModel Item) : CheckInScrollMessage;

    /// <summary>
    /// Add the next page of check-ins at the end.
    /// </summary>
    public record OnCheckInScrollPagingMessage(IEnumerable<CheckInModel> Value) : CheckInScrollMessage;

    /// <summary>
    /// Show these items instead.
    /// </summary>
    public record SetCheckInScrollMessage(IEnumerable Value) : CheckInScrollMessage;
}
