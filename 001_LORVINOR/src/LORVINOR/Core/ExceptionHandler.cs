using Serilog;

namespace LORVINOR.Core
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Runs the action; an exception is logged and goes no further.
        /// </summary>
        public static void TryCatch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Handled exception");
            }
        }

        /// <summary>
        /// Logs an error nothing else handled, and tells the member something went wrong.
        /// </summary>
        public static void ShowUnexpectedAndLog(Exception ex)
        {
            Log.Error(ex, "Unexpected exception");
            _ = BradeNor.DependencyContainer.Resolve<BradeNor.IDialogService>().ShowDialogAsync(null, BradeNor.Resources.Strings.OopsSomethingWentWrong, BradeNor.Resources.Strings.UnexpectedErrorMessageText, BradeNor.Resources.Strings.OK, null, false);
        }
    }
}
