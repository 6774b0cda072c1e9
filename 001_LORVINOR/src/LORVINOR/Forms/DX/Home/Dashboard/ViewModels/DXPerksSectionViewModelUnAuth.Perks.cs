using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Views;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXPerksSectionViewModelUnAuth
    {
        /// <summary>
        /// The visitor's perks section: it opens the perks a visitor sees.
        /// </summary>
        public DXPerksSectionViewModelUnAuth(IFeatureAvailability featureAvailability)
        {
            _featureAvailability = featureAvailability;
            ShowPerksUnauthCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new PerksUnAuthPage()));
        }
    }
}
