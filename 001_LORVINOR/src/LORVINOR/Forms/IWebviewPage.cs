using System.Threading.Tasks;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Lets a view model run script inside a hosted web view and read back its string result.
    /// </summary>
    public interface IWebViewPage
    {
        Task<string> InjectJavascriptAsync(string script);

        void CloseWebView();

        /// <summary>
        /// The address the page was opened for.
        /// </summary>
        string JoinURL { get; }
    }
}
