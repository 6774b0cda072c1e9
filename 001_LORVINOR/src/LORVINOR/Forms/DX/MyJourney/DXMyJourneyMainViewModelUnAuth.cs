/*
 * Main journey view model whose constructor fills the check-in, tracker and avatar slots with
 * their UnAuth variants and the about-me slot with the regular view model; IsGetStartedVisible
 * always returns true.
 */
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Forms.DX.MyJourney;
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Services;

namespace LORVINOR.Forms.DX.MyJourney;

public class DXMyJourneyMainViewModelUnAuth : DXMyJourneyMainViewModelBase
{
    public DXMyJourneyMainViewModelUnAuth() => InitViewModels();

    public override bool IsGetStartedVisible
    {
        get
        {
            return true;
        }
    }

    private void InitViewModels()
    {
        DXMyJourneyCheckInViewModel = new DXMyJourneyCheckInViewModelUnAuth();

        TrackerViewModel = new DXFitnessTrackerViewModelUnAuth();

        AvatarViewModel = new DXAvatarViewModelUnAuth();

        AboutMeSectionSectionViewModel = new DXMyJourneyAboutMeSectionViewModel();
    }
}
