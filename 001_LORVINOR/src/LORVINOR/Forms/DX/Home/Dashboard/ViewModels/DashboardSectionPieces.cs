namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    // The dashboard builds each of its sections with (navigation service, page data); these are the
    // constructors of the sections whose own files belong to other parts of the app.

    public partial class DXMembershipPlansSectionViewModel : ViewModelBase
    {
        public DXMembershipPlansSectionViewModel(INavigationService navigationService, PageData pageData)
        {
        }
    }

    public partial class DXWorkoutsSectionViewModel
    {
        /// <summary>
        /// The workouts picked for the member: the section asks for them at once, and hears when they change.
        /// </summary>
        public DXWorkoutsSectionViewModel(INavigationService navigationService, PageData pageData)
        {
            _navigationService = navigationService;
            _workoutsService = BradeNor.DependencyContainer.Resolve<LORVINOR.Forms.DX.Workouts.IWorkoutsService>();
            _featureAvailability = BradeNor.DependencyContainer.Resolve<LORVINOR.Core.IFeatureAvailability>();
            SubscribeToChanges();
            _ = LoadRecommendedWorkoutsAsync();
        }

        async Task LoadRecommendedWorkoutsAsync() => RecommendedWorkoutsLoaded((await _workoutsService.GetWorkoutsForYou()).Routines, false);
    }

    public partial class DXDayPassSectionViewModel : DXDayPassSectionViewModelBase
    {
        public DXDayPassSectionViewModel(INavigationService navigationService, PageData pageData)
        {
        }
    }

    /// <summary>
    /// The member's featured perks on their home, loaded each time the home refreshes its sections.
    /// </summary>
    public partial class FeaturedPerksSectionViewModel : IHomeSection
    {
        public FeaturedPerksSectionViewModel(INavigationService navigationService, PageData pageData)
            : this(BradeNor.DependencyContainer.Resolve<LORVINOR.Forms.DX.Perks.Utils.IPerkMemberBehaviour>())
        {
        }

        FeaturedPerksSectionViewModel(LORVINOR.Forms.DX.Perks.Utils.IPerkMemberBehaviour perkBehaviour) : base(perkBehaviour)
        {
            _perksService = BradeNor.DependencyContainer.Resolve<IPerksService>();
            _perkBehaviour = perkBehaviour;
        }

        /// <summary>
        /// The tiles the section shows.
        /// </summary>
        IEnumerable<LORVINOR.Forms.DX.Perks.ViewModels.BasePerkTileViewModel> Source => Perks;

        protected override Task LoadPerksData() => LoadPerksAsync();

        public void RefreshData() => _ = RunSafeAsyncTask(LoadPerksData);
    }

    /// <summary>
    /// The flash-fit deals of a flash-fit-deals club's member, in place of the featured perks.
    /// </summary>
    public partial class DXFlashFitDealsSectionViewModel : ViewModelBase
    {
        public DXFlashFitDealsSectionViewModel(INavigationService navigationService, PageData pageData)
        {
        }
    }

    public partial class DXJustForYouSectionViewModel : DXJustForYouSectionViewModelBase
    {
        public DXJustForYouSectionViewModel(INavigationService navigationService, PageData pageData)
        {
            Items.CollectionChanged += (_, _) => OnPropertyChanged(nameof(IsVisible));
            Init();
        }
    }
}

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public abstract partial class DXDayPassSectionViewModelBase
    {
        /// <summary>
        /// The day pass section opens the day pass's info page.
        /// </summary>
        protected DXDayPassSectionViewModelBase()
        {
            _featureAvailability = BradeNor.DependencyContainer.Resolve<LORVINOR.Core.IFeatureAvailability>();
            OpenDayPassCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new DX.DayPass.Views.DXDayPassInfoPage()));
        }

        /// <summary>
        /// Shown where the member may buy a day pass.
        /// </summary>
        public override bool IsVisible => _featureAvailability.IsIncluded("DayPass");
    }
}
