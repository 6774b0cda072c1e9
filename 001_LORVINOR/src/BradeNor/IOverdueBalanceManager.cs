namespace BradeNor
{
    /// <summary>
    /// Knows whether the member owes a past-due balance.
    /// </summary>
    public partial interface IOverdueBalanceManager
    {
        /// <summary>
        /// Tells the member about a past-due balance, if they have one; answers whether they have.
        /// </summary>
        Task<bool> CheckIfOverdueBalanceAndOpenPageAsync();

        /// <summary>
        /// Checks the member's balance now and tells them what is past due, if anything.
        /// </summary>
        Task StartMonitoringOverdueBalance();
    }
}
