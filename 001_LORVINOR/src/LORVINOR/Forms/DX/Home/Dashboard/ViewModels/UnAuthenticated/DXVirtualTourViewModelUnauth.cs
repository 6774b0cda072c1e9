/*
 * Unauthenticated variant of the virtual-tour view model, showing "show all" only when there are
 * more than three unconsented workouts.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated
{
    public partial class DXVirtualTourViewModelUnauth : DXVirtualTourViewModelBase
    {
        readonly IAppConfiguration _appConfiguration;
        readonly INavigationService _navigationService;

        public override bool IsShowAllVisible
        {
            get
            {
                // For example, four workouts give true and three give false.
                return UnconsentedWorkouts.Count > 3;
            }
        }
        async Task ShowLoader()
        {
            await Task.Delay(8000);
        }
    }
}
