using BradeNor;

namespace LORVINOR.Core.ReusableObjects
{
    /// <summary>
    /// A message to the member in an alert with one button.
    /// </summary>
    public static class MessageDialogService
    {
        public static Task ShowAlertAsync(string message) =>
            DependencyContainer.Resolve<IDialogService>().ShowAlert(null, message, BradeNor.Resources.Strings.ResourceManager.GetString("OK"));
    }
}
