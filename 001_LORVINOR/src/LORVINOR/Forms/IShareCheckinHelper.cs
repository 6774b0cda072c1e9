using System.IO;
using System.Threading.Tasks;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Opens a preview for a check-in document written from the given stream under saveFileName.
    /// </summary>
    public interface IShareCheckinHelper
    {
        Task PreviewDocument(string saveFileName, Stream stream);

        /// <summary>
        /// Overload that also carries analytics screen names for tracking the share.
        /// </summary>
        Task PreviewDocument(string saveFileName, Stream stream, string screenNameGA, string trackingScreenGA);

        /// <summary>
        /// Shares the member's check-ins.
        /// </summary>
        Task ShareAsync(IEnumerable<BradeNor.CheckInModel> checkIns);

        /// <summary>
        /// Shares the member's visits of the month through the app the option names.
        /// </summary>
        Task GenerateShareCheckinAsync(ShareCheckinOption option);
    }

    /// <summary>
    /// The apps a check-in is shared through.
    /// </summary>
    public enum ShareCheckinOption
    {
        WhatsApp
    }
}
