using System;
using System.Linq;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated; 

/// <summary>
/// Signed-out dashboard; keeps a reference to its latest section so its mobile CTA can be refreshed
/// and cleaned up.
/// </summary>
public partial class DXDashboardViewModelUnAuth : DXDashboardViewModelBase
{
    private readonly INavigationService _navigationService;

    private readonly IAppConfiguration _appConfiguration;
    private readonly IUserManager _userManager;
    private readonly IOnboardRouter _onboardRouter;
    private readonly IFeatureAvailability _featureAvailability;
    private DXTheLatestSectionViewModelUnAuth _theLatestSection;

    private void InitViewModels()
    {
        // Finds the latest section in the current dashboard. If none is there, the previous
        // reference is kept, so cleanup still reaches it.
        _theLatestSection = Dashboard?
                                .OfType<ViewModelBase>()
                                .FirstOrDefault(w => w is DXTheLatestSectionViewModelUnAuth) as
                                DXTheLatestSectionViewModelUnAuth
                            ?? _theLatestSection;
        // The CTA update is started without awaiting it, so its failures are not seen here.
        _ = _theLatestSection?.UpdateMobileCta();
    }

    /// <summary>
    /// This page is just shared between two different nav stacks (iOS / Android) and contains UI for branded apps.
    /// So it is not cached and each time that is nessesary to be recreated, which translates into a lot
    /// of work for the GC and degrades overall app performance.
    /// To avoid this behavior beside of specific fixes, we are going to add a method to allow cleaning resources when
    /// the related page would disappear
    /// </summary>
    public override void OnPageCleanup()
    {
        base.OnPageCleanup();
        // The latest section is cleaned up after the base so its resources are released with the
        // page.
        _theLatestSection?.OnPageCleanup();
    }
}
