/*
 * Gives the celebrations view model its services and the list of check-in counts that earn a
 * celebration card.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCelebrationsViewModel
{
    private readonly IPFX _pfxService;

    /// <summary>
    /// The milestones are the check-in counts that have a celebration card, lowest first.
    /// </summary>
    public DXMyJourneyCelebrationsViewModel(IUserManager userManager, ILocalizationResourceManager localizationResourceManager, IPFX pfxService)
    {
        _userManager = userManager;
        _localizationResourceManager = localizationResourceManager;
        _pfxService = pfxService;
        // Reads the DXCheckInCountAttribute on every public static field of State. Fields without
        // the attribute yield null and are dropped by the null-conditional check, as are
        // attributes of other card types, which leaves only their MinCount values.
        _celebrationCheckIns = typeof(State).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
            .Select(f => (DXCheckInCountAttribute)Attribute.GetCustomAttribute(f, typeof(DXCheckInCountAttribute)))
            .Where(a => a?.CardType == DXCelebrationCardType.Celebration)
            .Select(a => a.MinCount)
            .ToArray();
    }
}
