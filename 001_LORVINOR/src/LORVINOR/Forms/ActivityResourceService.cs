/*
 * Implements IActivityResourceService with a parameterless constructor and nullable annotations
 * enabled.
 */
#nullable enable
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

public partial class ActivityResourceService : IActivityResourceService
{
    public ActivityResourceService()
    {
    }
}
