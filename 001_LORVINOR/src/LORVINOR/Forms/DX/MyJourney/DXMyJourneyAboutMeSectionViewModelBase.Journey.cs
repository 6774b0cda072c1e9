using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyAboutMeSectionViewModelBase
    {
        protected readonly IUserManager _userManager = MauiProgram.Services.GetRequiredService<IUserManager>();

        /// <summary>
        /// Reads the member's fitness profile from the backend, then loads the section as its page's
        /// appearing does.
        /// </summary>
        public async Task InitView()
        {
            await MauiProgram.Services.GetRequiredService<IPFX>().GetFitnessProfile();
            PageAppearing();
        }

        /// <summary>
        /// The rows' values: the member's motivation, their goal (the target) and their level (the
        /// fitness profile). A row without a value shows its empty title.
        /// </summary>
        protected void ShowProfile(MemberProfile profile)
        {
            MotivationValue = profile?.FitnessProfile.Motivation ?? string.Empty;
            TargetValue = profile?.FitnessProfile.Goal ?? string.Empty;
            ProfileValue = profile?.FitnessProfile.Level?.ToString() ?? string.Empty;
        }
    }
}
