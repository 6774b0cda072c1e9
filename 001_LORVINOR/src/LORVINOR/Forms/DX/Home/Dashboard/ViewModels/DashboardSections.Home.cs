using System.Windows.Input;
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    // The dashboard builds each section with (navigation service, page data); each section reads
    // the member's home screen from the page data.

    public partial class DXBenefitsSectionViewModel
    {
        /// <summary>
        /// The member's benefits: guest passes only where the member's plan includes them.
        /// </summary>
        public DXBenefitsSectionViewModel(INavigationService navigationService, PageData pageData)
        {
            _userManager = DependencyContainer.Resolve<IUserManager>();
            Benefits = pageData?.Screen?.Result?.Benefits ?? new HomeBenefits();
            IsGuestPassDisabled = pageData?.Screen?.Result?.Features.Included.Contains("GuestPass") != true;
            IsVisible = IsPerksVisible || !IsGuestPassDisabled;
            _trackingScreenName = Constant.TrackingScreenHome;
        }

        public HomeBenefits Benefits { get; }

        /// <summary>
        /// A tap on the locked guest pass offers the upgrade.
        /// </summary>
        public ICommand LockedCommand { get; } = new AsyncCommand(() => LORVINOR.Forms.Upgrade.PlanUpgrade.OfferAsync(nameof(DXBenefitsSectionViewModel)));
    }

    public partial class DXTheLatestSectionViewModel
    {
        private readonly IAppConfiguration _appConfiguration;

        /// <summary>
        /// The latest: the member's hero card at the screen's hero position, once for each
        /// location-independent hero address.
        /// </summary>
        public DXTheLatestSectionViewModel(INavigationService navigationService, PageData pageData)
        {
            _userManager = DependencyContainer.Resolve<IUserManager>();
            _appConfiguration = DependencyContainer.Resolve<IAppConfiguration>();
            _positionOnScreen = pageData?.Screen?.Result?.IsCTAType3Available(out var position) == true ? position : 0;
            _trackingScreenName = Constant.TrackingScreenHome;
        }

        public override void RefreshData() => Init();
    }

    public partial class DXTutorialsSectionViewModel
    {
        private bool _isVisible = true;

        /// <summary>
        /// The tutorials of the member's home screen; a tutorial opens its video page.
        /// </summary>
        public DXTutorialsSectionViewModel(INavigationService navigationService, PageData pageData)
        {
            _navigationService = navigationService;
            Tutorials = pageData?.Screen?.Result?.Tutorials ?? [];
            ShowTutorialsCommand = new AsyncCommand(tutorial => Browser.Default.OpenAsync(((HomeTutorial)tutorial).Url));
        }

        public List<HomeTutorial> Tutorials { get; }

        public bool IsVisible
        {
            get => _isVisible && Tutorials.Count > 0;
            set => SetProperty(ref _isVisible, value);
        }
    }

    public partial class DXVirtualTourViewModelBase
    {
        /// <summary>
        /// The virtual tour of the member's club; discovering it plays the tour.
        /// </summary>
        public DXVirtualTourViewModelBase(INavigationService navigationService, PageData pageData)
        {
            var tour = pageData?.Screen?.Result?.VirtualTour;
            ImageSource = tour?.Image;
            TourUrl = tour?.Url;
            // The tour plays full screen, as a workout video does.
            DiscoverButtonCommand = new AsyncCommand(() => navigationService.PushOnCurrent(new FullscreenVirtualTourPage(new FSWorkoutViewModel(
                new WorkoutVideoItem { ID = TourUrl, Name = BradeNor.Resources.Strings.VirtualTour, VideoUrl = TourUrl, TrackingScreenName = Constant.TrackingScreenHome }, null))));
            _trackingScreenName = Constant.TrackingScreenHome;
        }

        public string TourUrl { get; protected set; }

        public bool IsVisible => !string.IsNullOrEmpty(TourUrl);
    }
}
