namespace LORVINOR.Forms;

public static class PageAlertExtensions
{
    /// <summary>
    /// Shows the alert and hands the member's answer (accepted or not) to the callback.
    /// </summary>
    public static async void DisplayAlert(this Page page, string title, string message, string accept, string cancel, Action<bool> callback) =>
        callback(await page.DisplayAlertAsync(title, message, accept, cancel));
}
