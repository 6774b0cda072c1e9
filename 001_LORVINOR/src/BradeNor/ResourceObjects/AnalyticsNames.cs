namespace BradeNor.ResourceObjects
{
    /// <summary>
    /// The names analytics knows the app's screens by.
    /// </summary>
    public static class AnalyticsScreenName
    {
        public const string OverdueBalanceScreenName = "Overdue Balance";
        public const string PastDuePopover = "Past Due Popover";
    }

    /// <summary>
    /// Where in the app a tracked call is made.
    /// </summary>
    public static class AnalyticsLocation
    {
        public const string OverdueBalanceManager = nameof(OverdueBalanceManager);
    }

    /// <summary>
    /// The backend's methods, as their paths name them.
    /// </summary>
    public static class MethodName
    {
        public const string GetClubAccountBalance = "getClubAccountBalance";
        public const string GetOverduePayment = "getOverduePayment";
    }
}
