namespace LORVINOR.Core.Extensions
{
    public static class PageExtensions
    {
        /// <summary>
        /// Tells the member the message under the title, with one button to close it.
        /// </summary>
        public static Task ShowAlertAsync(this Page page, string message, string title) =>
            page.DisplayAlert(title, message, BradeNor.Resources.Strings.General_OkText);
    }
}
