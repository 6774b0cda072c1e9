using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated
{
    public partial class DXVirtualTourViewModelUnauth
    {
        /// <summary>
        /// The visitor's virtual tour of a club; it also shows the details of a card in its place.
        /// </summary>
        public DXVirtualTourViewModelUnauth(IAppConfiguration appConfiguration, INavigationService navigationService)
            : base(navigationService, null)
        {
            _appConfiguration = appConfiguration;
            _navigationService = navigationService;
        }

        /// <summary>
        /// The workouts the tour offers a visitor who has not agreed to their terms yet.
        /// </summary>
        public List<string> UnconsentedWorkouts { get; } = [];

        public void ShowTour(HomeVirtualTour tour)
        {
            TourUrl = tour?.Url;
            OnPropertyChanged(nameof(IsVisible));
        }

        /// <summary>
        /// The card's page opens from the tour.
        /// </summary>
        public void ShowCtaDetails(string url, string ctaId) => _ = Browser.Default.OpenAsync(url);
    }
}
