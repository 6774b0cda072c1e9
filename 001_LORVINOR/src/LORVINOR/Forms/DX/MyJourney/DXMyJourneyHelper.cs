/*
 * Issues the same check-in history request as the celebrations view model, passing the callback
 * through to CallRestServicesAsync and returning its response.
 */
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Extensions;
using LORVINOR.Forms.DX.MyJourney;

namespace LORVINOR.Forms.DX.MyJourney;

public static partial class DXMyJourneyHelper
{
    public static async Task<PFXServicesResponse<CheckInsHistory>> GetCheckInHistory(IUserManager userManager, IPFX pfxService, Action<PFXServicesResponse<CheckInsHistory>> callback)
    {
        return await pfxService.CallRestServicesAsync(new PFXRequest<CheckInsHistory>(
                path: PFXPath.CelebrationsCheckInsHistory,
                body: null
            ),
            callback);
    }
}
