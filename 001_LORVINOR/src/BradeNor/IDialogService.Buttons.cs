namespace BradeNor
{
    public partial interface IDialogService
    {
        /// <summary>
        /// Asks with the buttons given (the first the answer, the last the way out); the chosen
        /// button's action runs.
        /// </summary>
        Task PopupAlertAsync(string title, string message, PopupButton[] buttons);
    }

    /// <summary>
    /// A button of a popup: its text, what it does, and whether it deletes (shown as such).
    /// </summary>
    public class PopupButton(string text, Action action = null, bool deleteCard = false)
    {
        public string Text { get; } = text;

        public Action Action { get; } = action;

        public bool DeleteCard { get; } = deleteCard;
    }
}
