namespace PF.Models
{
    /// <summary>
    /// Where a class stands for booking: registration not open yet, open, or closed.
    /// </summary>
    public enum BookingState
    {
        NotOpenedYet,
        ReadyToBook,
        Closed
    }

    /// <summary>
    /// A class at a club that a member can book, as the backend answers it.
    /// </summary>
    public class Session
    {
        public string Id { get; set; }

        public string AbcId { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public DateTimeOffset StartTimestamp => StartTime;

        public DateTimeOffset EndTimestamp => EndTime;

        /// <summary>
        /// When registration for the class opens.
        /// </summary>
        public DateTimeOffset StartRegisterTime { get; set; }

        public BookingState BookingState { get; set; }

        public int SpotsLeft { get; set; }

        /// <summary>
        /// The class is full: booking it puts the member on its waiting list.
        /// </summary>
        public bool WaitList { get; set; }
    }
}
