using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;
using LORVINOR.Forms.DX.PersonalDetails.Motivation;

namespace LORVINOR.Forms.DX.MyJourney
{
    public partial class DXMyJourneyAboutMeSectionViewModelBase
    {
        /// <summary>
        /// The motivation row opens the motivation edit, the target row the fitness target's, the
        /// profile row the member's fitness profile.
        /// </summary>
        public DXMyJourneyAboutMeSectionViewModelBase()
        {
            MotivationCommand = new AsyncCommand(() => PushAsync(new DXFitnessMotivationPage()));
            TargetCommand = new AsyncCommand(() => PushAsync(new DXFitnessProfileEdit(DXFitnessProfileEdit.FitnessEdit.AddEditTarget)));
            ProfileCommand = new AsyncCommand(() => PushAsync(new FitnessProfilePage()));
        }
    }
}
