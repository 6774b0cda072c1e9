namespace LORVINOR.Core.AppInbox
{
    /// <summary>
    /// What the inbox page shows: its messages, or that it has none.
    /// </summary>
    public enum InboxPageState
    {
        Loading,
        Messages,
        Empty
    }
}
