namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Opens the app's content pages by name.
    /// </summary>
    public interface IHeaderManageable
    {
        Task SetCurrentPageAsync(string pageName);

        /// <summary>
        /// Whether the app's requests for content ask for it as it will be published (preview mode).
        /// </summary>
        void SetPreviewModeHeader(bool isPreviewMode);
    }
}
