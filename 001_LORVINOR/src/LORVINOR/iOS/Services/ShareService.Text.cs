using BradeNor;
using Serilog;

namespace LORVINOR.iOS.Services
{
    public partial class ShareService
    {
        /// <summary>
        /// The system's share sheet offers the text with its link; iOS tells no more than that it was
        /// offered, so the result is Shared.
        /// </summary>
        public async Task<ShareResult> ShareAsync(string text, string url, string subject, string loadingText = null)
        {
            if (loadingText is not null)
                Log.Information("{LoadingText}", loadingText);
            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.Default.RequestAsync(new ShareTextRequest { Text = text, Uri = url, Subject = subject, Title = subject });
            return new ShareResult(ShareTextResult.Shared);
        }
    }
}
