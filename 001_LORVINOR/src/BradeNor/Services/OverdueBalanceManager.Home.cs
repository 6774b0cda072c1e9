using BradeNor.Models;

namespace BradeNor.Services
{
    public partial class OverdueBalanceManager
    {
        public event EventHandler<OverdueBalanceChangedEventArgs> BalancesChanged;
    }
}
