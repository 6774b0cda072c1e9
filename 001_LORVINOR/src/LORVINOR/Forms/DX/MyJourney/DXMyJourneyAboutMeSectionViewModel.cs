/*
 * Each time the about-me page appears, loads the member profile from the user manager and shows it
 * inside RunSafeAsyncTask.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Models;
using BradeNor.Models.Analytics;

namespace LORVINOR.Forms.DX.MyJourney;

public class DXMyJourneyAboutMeSectionViewModel : DXMyJourneyAboutMeSectionViewModelBase
{
    private MemberProfile.FitnessGoals? _currentFitnessGoal;

    private MemberProfile.FitnessExperiences? _currentExperienceLevel;

    private MemberProfile? _fitnessProfile;

    private bool _firstAppearance = true;

    private readonly AnalyticsProperties _clickCategoryProps = new AnalyticsProperties(EventCategory.ABOUT_ME);
    
    public override void PageAppearing()
    {
        base.PageAppearing();

        RunSafeAsyncTask(async () =>
        {
            _fitnessProfile = _userManager.GetMemberProfileDetails();
            ShowProfile(_fitnessProfile);

            // Later appearances stop here, so only the first appearance reaches the line that
            // clears the flag.
            if (!_firstAppearance) return;

            _firstAppearance = false;
        });
    }
}
