/*
 * Holds the home-screen feature set the backend last sent and answers feature questions from it.
 * Update, called directly or through FetchFeaturesAsync, replaces the set, the referral info and
 * the header badge, then raises FeaturesUpdated so listeners can read the new values. Some answers
 * come instead from the feature flag service, the current user's country or fixed values.
 */
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// The features of the member's home screen as the backend last sent them; nothing is offered
    /// before the home screen has come.
    /// </summary>
    public partial class FeatureAvailability : IFeatureAvailability
    {
        HomeFeatures _features = new();

        public event EventHandler FeaturesUpdated;

        public HeaderData HeaderData { get; private set; } = new();

        public bool WorkoutsFeatureEnabled => _features.Workouts;

        public bool TutorialsFeatureEnabled => _features.Tutorials;

        public bool VirtualTourFeatureEnabled => _features.VirtualTour;

        public AddressSettings AddressSettings { get; } = new();

        public bool EnableBirthYearCheck => false;

        public FeatureStatus GetSignUpStatus() => new(true);

        public bool EnableReferFriend => IsIncluded("ReferFriend");

        public bool EnableEarnFreeMonth => IsIncluded("EarnFreeMonth");

        /// <summary>
        /// Included may be null; comparing with == true turns both a null list and a missing name
        /// into false.
        /// </summary>
        public bool IsIncluded(string feature) => _features.Included?.Contains(feature) == true;

        public void Update(BffHomeScreen screen)
        {
            // A null screen resets every feature to the HomeFeatures defaults instead of keeping
            // the old set.
            _features = screen?.Features ?? new HomeFeatures();
            FreeMonth.ReferFriend = screen?.ReferralProgram;
            HeaderData = new HeaderData { HasMessages = screen?.UnreadMessages > 0 };
            // Raised only after all state has been replaced, so handlers see a consistent set.
            FeaturesUpdated?.Invoke(this, EventArgs.Empty);
        }

        public bool IsCrowdHistoryAvailable() => (bool)LORVINOR.Forms.CheckFeatureFlagService.Get(LORVINOR.Forms.FeatureFlagKeys.IS_CROWD_HISTORY_AVAILABLE);

        public string CancelMembershipErrorMessage() => BradeNor.Resources.Strings.General_ErrorOccurredDescription;

        public bool PeakFreeMonth(string pfxClubId) => (bool)LORVINOR.Forms.CheckFeatureFlagService.Get(LORVINOR.Forms.FeatureFlagKeys.PEAK_FREE_MONTH);

        public bool IsPreviewMode { get; private set; }

        public void SetPreviewMode(bool isPreviewMode) => IsPreviewMode = isPreviewMode;

        /// <summary>
        /// Resolves the service from the container on every call. A response without content
        /// reaches Update as null, which clears the features.
        /// </summary>
        public async Task FetchFeaturesAsync() => Update((await BradeNor.DependencyContainer.Resolve<IPFX>().GetHomeScreen()).Response);

        public string CountryCode => IPFApp.Current?.Services.GetService<IUserManager>()?.CurrentUserDetails?.Country;
    }
}
