namespace LORVINOR.Forms.Utilities
{
    /// <summary>
    /// The app's loader over the page, while a page gathers what it shows.
    /// </summary>
    public static class DialogManager
    {
        public static Task ShowProgress() => MainThread.InvokeOnMainThreadAsync(() => BradeNor.DependencyContainer.Resolve<LORVINOR.Core.ICoreDialogService>().ShowLoading());

        public static Task HideProgress() => MainThread.InvokeOnMainThreadAsync(() => BradeNor.DependencyContainer.Resolve<LORVINOR.Core.ICoreDialogService>().HideLoading());
    }

    /// <summary>
    /// The app's texts the debug pages name.
    /// </summary>
    public static class PFResources
    {
        public static string SupportTitle => BradeNor.Resources.Strings.AppSupport;
    }
}
