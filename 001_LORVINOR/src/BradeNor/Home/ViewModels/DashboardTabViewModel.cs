/*
 * Tab wrapper for the dashboard. When the tab is selected and the dashboard is initialized, the
 * status of its content component is set to Stopped.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace BradeNor.Home.ViewModels;

public class DashboardTabViewModel : ProxyTabViewModel<DXDashboardViewModelBase>
{
    public DashboardTabViewModel(DXDashboardViewModelBase dashboard) : base(dashboard)
    {
    }

    public override void OnTabSelected()
    {
        base.OnTabSelected();       

        if (this.ContentViewModel.IsInitialized)
            this.ContentViewModel.Content.ComponentStatus = LORVINOR.Forms.DX.Home.Dashboard.DXHomeComponentStatus.Stopped;
    }
}
