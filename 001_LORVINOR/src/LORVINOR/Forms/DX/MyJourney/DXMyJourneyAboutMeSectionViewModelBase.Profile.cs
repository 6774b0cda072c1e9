using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyAboutMeSectionViewModelBase
    {
        /// <summary>
        /// The profile row opens the member's fitness profile.
        /// </summary>
        public DXMyJourneyAboutMeSectionViewModelBase()
        {
            ProfileCommand = new AsyncCommand(() => PushAsync(new FitnessProfilePage()));
        }
    }
}
