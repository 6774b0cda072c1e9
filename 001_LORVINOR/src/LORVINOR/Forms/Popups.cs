using BradeNor;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Messages that show over the page.
    /// </summary>
    public static class Popups
    {
        public static Task ShowToastAsync(string message) =>
            MainThread.InvokeOnMainThreadAsync(() => DependencyContainer.Resolve<IDialogService>().ShowToast(message));
    }
}
