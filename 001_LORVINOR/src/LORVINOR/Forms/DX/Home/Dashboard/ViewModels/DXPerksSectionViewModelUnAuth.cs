/*
 * Dashboard perks section for signed-out users. It reports analytics under the unauthenticated
 * dashboard screen. Its visibility follows the remote-config perks flag, which is read again on
 * every IsVisible access.
 */
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks;
using BradeNor;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXPerksSectionViewModelUnAuth : BaseSectionViewModel
    {
        private readonly IFeatureAvailability _featureAvailability;

        public override string TrackingScreenName => DashboardUnAuth;

        public ICommand ShowPerksUnauthCommand { get; }

        /// <summary>
        /// Shown while perks are on.
        /// </summary>
        public override bool IsVisible => LORVINOR.Utilities.RemoteConfigService.NewBenefitsTabConfig.PerksEnabled();
    }
}
