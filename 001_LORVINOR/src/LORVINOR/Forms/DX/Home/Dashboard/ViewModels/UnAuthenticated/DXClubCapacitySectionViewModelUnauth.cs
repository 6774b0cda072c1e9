/*
 * Unauthenticated club capacity section, holding an IOnboardRouter alongside what its base class
 * provides.
 */
using BradeNor;
namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated
{
    public partial class DXClubCapacitySectionViewModelUnauth : DXClubCapacitySectionViewModelBase
    {
        private readonly IOnboardRouter _onboardRouter;
    }
}
