#nullable enable
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Subscription;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using Log = PFForms.Helpers.Log;

namespace LORVINOR.Forms;

/// <summary>
/// Has no members; it only satisfies IActivityResourceService.
/// </summary>
public class ActivityResourceService : IActivityResourceService
{
    public ActivityResourceService()
    {
    }
}
