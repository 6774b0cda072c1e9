using BradeNor.Models;

namespace BradeNor
{
    public partial interface IOverdueBalanceManager
    {
        /// <summary>
        /// The member's overdue balances changed.
        /// </summary>
        event EventHandler<OverdueBalanceChangedEventArgs> OverdueBalanceChanged;
    }
}
