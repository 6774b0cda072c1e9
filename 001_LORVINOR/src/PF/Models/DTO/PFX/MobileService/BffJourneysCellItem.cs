namespace PF.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// How an activity came into the journey: logged in the app, or recorded by a connected service
    /// (a completed workout), whose details are read on their own.
    /// </summary>
    public enum JourneyCellType
    {
        Activity,
        ConnectedJourney
    }

    /// <summary>
    /// One activity of the member's journey, as the backend answers it.
    /// </summary>
    public class BffJourneysCellItem
    {
        /// <summary>
        /// Where an item is shown: in the activity history or on the dashboard.
        /// </summary>
        public enum HistoryOrDashboard
        {
            History,
            Dashboard
        }

        public string Id { get; set; }
        public string Source { get; set; }
        public string SourceKey { get; set; }
        public string Name { get; set; }
        public DateTime Timestamp { get; set; }
        public int Calories { get; set; }
        public int Minutes { get; set; }
        public string CategoryId { get; set; }
        public string Notes { get; set; }
        public JourneyCellType JourneyCellType { get; set; }
        public bool IsRestDay { get; set; }
    }

    /// <summary>
    /// A month's activity in all: its activities, their minutes and calories.
    /// </summary>
    public class BffHistorySummary
    {
        public int Activities { get; set; }
        public int Minutes { get; set; }
        public int Calories { get; set; }
    }

    /// <summary>
    /// A category the member's activities fall into, with the colour it is shown in.
    /// </summary>
    public class BffUserCategory
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string Color { get; set; }
    }
}
