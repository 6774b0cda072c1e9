namespace LORVINOR.Models
{
    /// <summary>
    /// The member's activity today and this month, and by sport, as the backend answers it.
    /// </summary>
    public class ActivitySummary
    {
        public DateTime? lastUpdated { get; set; }

        public ActivityTotals daily { get; set; }

        public ActivityTotals monthly { get; set; }

        /// <summary>
        /// Since the day asked for (the dashboard's week, month or year); null when none was asked.
        /// </summary>
        public ActivityTotals period { get; set; }

        public List<SportSummary> bySport { get; set; }
    }

    public class ActivityTotals
    {
        public decimal? distance { get; set; }

        public decimal? minutes { get; set; }

        public decimal? calories { get; set; }

        public decimal? workouts { get; set; }
    }

    public class SportSummary
    {
        public string sportType { get; set; }

        public decimal? distance { get; set; }

        public decimal? minutes { get; set; }
    }
}
