/*
 * Reads a club's program and a program's details from the member backend, turning each answer into
 * an output of whether a value came back and what it holds.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public async Task<PFXOutput<PfxClubProgram>> SelectClubProgramAsync(string pfxId)
        {
            // Escaping the id keeps a slash or question mark in it from changing the request's
            // path.
            var response = await _api.GetAsync<PfxClubProgram>($"programs/club/{Uri.EscapeDataString(pfxId)}");
            return new(response.HasValue, response.Response);
        }

        /// <summary>
        /// A refusal of the backend carries its message as the popup; a network failure carries none.
        /// </summary>
        public async Task<PFXOutput<PfxProgramDetails>> SelectProgramDetailsV2Async(string id)
        {
            var response = await _api.GetAsync<PfxProgramDetails>($"programs/{Uri.EscapeDataString(id)}");
            // On a refusal, the details hold only the popup carrying the backend's message.
            return new(response.HasValue, response.ResponseCode == PFXResponseCodes.Failure
                ? new PfxProgramDetails { StandardPopup = new StandardPopup { Message = response.ExtendedData } }
                : response.Response);
        }
    }
}
