using System.IO;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace BradeNor
{
    /// <summary>
    /// Shares a stream under the given name; the file type picks how it is offered.
    /// </summary>
    public interface IShareService
    {
        Task Share(Stream content, string name, ShareFileType fileType);

        /// <summary>
        /// Offers the text with the link to the apps that share; loadingText shows while the sheet opens.
        /// </summary>
        Task<ShareResult> ShareAsync(string text, string url, string subject, string loadingText = null);
    }

    /// <summary>
    /// How a share ended: shared, closed without sharing, or not known.
    /// </summary>
    public class ShareResult
    {
        public ShareResult(ShareTextResult shareTextResult)
        {
            ShareTextResult = shareTextResult;
        }

        public ShareTextResult ShareTextResult { get; }
    }

    public enum ShareTextResult
    {
        Unknown,
        Shared,
        NotShared
    }
}
