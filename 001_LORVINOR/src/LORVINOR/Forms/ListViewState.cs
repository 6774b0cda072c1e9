namespace LORVINOR.Forms
{
    /// <summary>
    /// What a list page shows: its items, the view for no items, or the error it met loading them.
    /// </summary>
    public enum ListViewState
    {
        ListView,
        EmptyView,
        ErrorView,
        Loading,
        ReadyForInput,
        NoDataAvailable,
        NotConnected,
        Content,
        Empty,
        Error,
        RefreshingData
    }
}
