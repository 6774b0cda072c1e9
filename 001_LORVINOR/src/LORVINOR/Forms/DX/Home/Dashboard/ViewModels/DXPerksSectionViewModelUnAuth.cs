using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks;
using BradeNor;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Screens;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// Perks teaser for signed-out visitors.
    /// </summary>
    public class DXPerksSectionViewModelUnAuth : BaseSectionViewModel
    {
        private readonly IFeatureAvailability _featureAvailability;

        public override string TrackingScreenName => DashboardUnAuth;

        public ICommand ShowPerksUnauthCommand { get; }

        /// <summary>
        /// Always hidden, whatever its command and feature check hold.
        /// </summary>
        public override bool IsVisible => false;
    }
}
