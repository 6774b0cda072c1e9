namespace BradeNor
{
    /// <summary>
    /// An alert: its title and message, its accept button and whether it has a cancel button.
    /// </summary>
    public class AlertData
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string AcceptButtonTitle { get; set; }
        public bool HasCancelButton { get; set; }
    }
}
