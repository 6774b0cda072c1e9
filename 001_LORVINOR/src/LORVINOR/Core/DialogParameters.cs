namespace LORVINOR.Core
{
    /// <summary>
    /// What a dialog with a confirm and a cancel button shows.
    /// </summary>
    public class DialogParameters
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string ConfirmText { get; set; }

        public string CancelText { get; set; }
    }
}
