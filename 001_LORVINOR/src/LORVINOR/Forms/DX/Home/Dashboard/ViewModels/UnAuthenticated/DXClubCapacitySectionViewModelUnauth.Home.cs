using LORVINOR.Forms;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated
{
    public partial class DXClubCapacitySectionViewModelUnauth
    {
        /// <summary>
        /// A visitor's club section: it asks the visitor to log in; joining goes through onboarding.
        /// </summary>
        public DXClubCapacitySectionViewModelUnauth(IOnboardRouter onboardRouter)
        {
            _onboardRouter = onboardRouter;
            IsMember = false;
        }

        public override bool IsJoinNow => true;
    }
}
