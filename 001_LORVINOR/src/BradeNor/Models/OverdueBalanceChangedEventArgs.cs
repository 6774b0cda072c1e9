/*
 * Carries one flag, set once when constructed, telling handlers whether an overdue balance exists.
 */
using System;

namespace BradeNor.Models
{
    public class OverdueBalanceChangedEventArgs : EventArgs
    {
        public OverdueBalanceChangedEventArgs(bool hasOverdueBalance)
        {
            HasOverdueBalance = hasOverdueBalance;
        }

        public bool HasOverdueBalance { get; }
    }
}
