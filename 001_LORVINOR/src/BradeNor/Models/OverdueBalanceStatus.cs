namespace BradeNor.Models
{
    /// <summary>
    /// Whether the member was last found to have an overdue balance; null until known.
    /// </summary>
    public static class OverdueBalanceStatus
    {
        public static bool? Cache { get; set; }
    }
}
