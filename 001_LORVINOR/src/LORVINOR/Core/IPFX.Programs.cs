using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The club program a link's pfxId names, with the id its details go by.
        /// </summary>
        Task<PFXOutput<PfxClubProgram>> SelectClubProgramAsync(string pfxId);

        /// <summary>
        /// The program's details by its class type id; when they are refused, the backend's message as a popup.
        /// </summary>
        Task<PFXOutput<PfxProgramDetails>> SelectProgramDetailsV2Async(string id);
    }

    /// <summary>
    /// Whether a call to the mobile service succeeded (Result), and what it answered (Output).
    /// </summary>
    public record PFXOutput<T>(bool Result, T Output);
}
