namespace LORVINOR.Forms
{
    /// <summary>
    /// Opens the app's links: the page a link names.
    /// </summary>
    public interface IDeepLinkService
    {
        Task OpenFromString(string url);
    }
}
