using LORVINOR.Core;

namespace LORVINOR.Forms;

/// <summary>
/// The virtual fitness trainer's link opens its perk (the perk of the link's name), where the home offers perks.
/// </summary>
public class VirtualFitnessLinkHandler(IPerksService homePerksHelperService) : HomePerksLinkHandler(homePerksHelperService)
{
    public override IntentTypes Type => IntentTypes.VIRTUAL_FITNESS_TRAINER;

    protected override Task<bool> OnHandleLinkFlagTrue(LinkIntent data) => _homePerksHelperService.HandleHomePerkLink(data);
}

/// <summary>
/// The online workout program's link opens its perk, as the virtual fitness trainer's does.
/// </summary>
public class OnlineWorkoutProgramLinkHandler(IPerksService homePerksHelperService) : VirtualFitnessLinkHandler(homePerksHelperService)
{
    public override IntentTypes Type => IntentTypes.ONLINE_WORKOUT_PROGRAM;
}
