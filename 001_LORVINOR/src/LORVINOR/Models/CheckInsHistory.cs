using BradeNor;

namespace LORVINOR.Models
{
    /// <summary>
    /// One month of the member's check-ins, as the backend answers it; the app keeps it in its realm as its club's.
    /// </summary>
    public class CheckInsHistory : Realms.RealmObject
    {
        /// <summary>
        /// The club whose history it is, in lower case, as the realm finds it.
        /// </summary>
        [Realms.PrimaryKey]
        public string ClubId { get; set; }

        /// <summary>
        /// Whether the check-ins debug page's made-up check-ins stand in the history, and how many it asked for.
        /// </summary>
        public bool UseDebugService { get; set; }

        public int DebugCheckInsCount { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        /// <summary>
        /// Whether the month also carries a salary change: its base salary and bonus rows.
        /// </summary>
        public bool IsMonthDiverse { get; set; }

        /// <summary>
        /// The month's bonus, in tenths.
        /// </summary>
        public int MonthBonus { get; set; }

        public List<CheckInModel> CheckIns { get; set; } = new();

        /// <summary>
        /// For the journey's celebrations: all the member's check-ins and activities, with the
        /// check-in milestones reached (CheckIns).
        /// </summary>
        public int TotalCount { get; set; }

        public int NumberOfActivities { get; set; }
    }
}

namespace BradeNor
{
    /// <summary>
    /// A check-in at a club, or a salary row of the month.
    /// </summary>
    public class CheckInModel
    {
        public DateTime? Date { get; set; }

        public string ClubName { get; set; }

        public string LogEvent { get; set; }

        public string Amount { get; set; }

        public bool IsSalaryChange { get; set; }

        /// <summary>
        /// A milestone of the journey: the number of check-ins reached, when it was reached and when
        /// the member first saw it (null: never).
        /// </summary>
        public int CheckIn { get; set; }

        public string EventDate { get; set; }

        public DateTime? FirstDisplayedAt { get; set; }

        /// <summary>
        /// What the history shows of it: the day and time with the club, or the salary row.
        /// </summary>
        public string Text => ClubName is null ? $"{LogEvent} {Amount}".Trim() : $"{Date:ddd d MMM, HH:mm} {ClubName}";
    }
}
