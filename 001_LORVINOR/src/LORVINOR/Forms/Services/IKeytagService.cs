using System.Threading.Tasks;

namespace LORVINOR.Forms.Services
{
    public interface IKeytagService
    {
        /// <summary>
        /// The two flags pick which pass kind is checked first.
        /// </summary>
        Task<bool> ShouldShowChannelSource(bool guestKeytagFirst = true, bool dayPassFirst = false);

        /// <summary>
        /// Appends a source suffix to the code only when showSource is true.
        /// </summary>
        string ExtendQrCodeIfNeeded(string code, bool showSource);

        /// <summary>
        /// Returns image bytes for the given code.
        /// </summary>
        Task<byte[]> GenerateQrCode(string code);
    }
}
