/*
 * Routes the alert through the page's action sheet, passing null as its third argument and cancel
 * last.
 */
namespace BradeNor;

public static partial class ContentPageExtensions
{
    public static async Task DisplayAlert<T>(this T page, string title, string message, string cancel = null) where T : Page
    {
        await page.DisplayActionSheet(
            title,
            message,
            null,
            cancel);
    }
}
