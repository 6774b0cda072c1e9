/*
 * Binds the upgrade plan review page to its resolved view model. A separate maintenance view gets
 * its own view model, built from three services.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Forms.DX.Upgrade.ViewModels;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXUpgradePlanReviewPage : ContentPageBase
{
    public DXUpgradePlanReviewPage()
    {
        InitializeComponent();

        var viewModel = ServiceLocator.GetRequiredService<IDXUpgradePlanReviewViewModel>();
        var masterDataProvider = ServiceLocator.GetRequiredService<IMasterDataSyncService>();
        var membershipService = ServiceLocator.GetRequiredService<IMembershipServices>();
        var campaignService = ServiceLocator.GetRequiredService<ICampaignResponsysService>();

        // The maintenance view gets a separate binding context, so its bindings do not resolve
        // against the page's review view model.
        MaintenanceView.BindingContext = new MaintenanceModeViewModel(masterDataProvider, membershipService, campaignService);
        BindingContext = viewModel;
    }
}
