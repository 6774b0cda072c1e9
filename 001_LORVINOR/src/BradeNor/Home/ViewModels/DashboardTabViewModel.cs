using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.ModuleSettings;

namespace BradeNor.Home.ViewModels;

public class DashboardTabViewModel : ProxyTabViewModel<DXDashboardViewModelBase>
{
    public override void OnTabSelected()
    {
        base.OnTabSelected();       

        // Content is only touched once initialized; before that its status is left as it is.
        if (this.ContentViewModel.IsInitialized)
            this.ContentViewModel.Content.ComponentStatus = LORVINOR.Forms.DX.Home.Dashboard.DXHomeComponentStatus.Stopped;
    }
}
