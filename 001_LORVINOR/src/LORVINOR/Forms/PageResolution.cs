namespace LORVINOR.Forms
{
    /// <summary>
    /// Finds the page that shows a view model.
    /// </summary>
    public interface IPageResolver
    {
        Page ResolvePage(ViewModelBase viewModel);
    }

    /// <summary>
    /// The running app, as the navigation sees it.
    /// </summary>
    public static class BootstrapperHelper
    {
        public static BradeNor.App CurrentApplication => (BradeNor.App)Application.Current;
    }

    /// <summary>
    /// The app's root page, which can show some view models' pages in place.
    /// </summary>
    public class PFRootPage : ContentPage
    {
        /// <summary>
        /// Shows the page of the view model's type in place; false when the root page holds none.
        /// </summary>
        public Task<bool> TrySetCurrenMetalPageByVMAsync(Type viewModelType, bool animated, ViewModelBase viewModel) =>
            Task.FromResult(false);
    }
}
