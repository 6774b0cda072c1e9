namespace LORVINOR.Core
{
    /// <summary>
    /// What the app offers the member, as the member's plan and the backend decide.
    /// </summary>
    public partial interface IFeatureAvailability
    {
        event EventHandler FeaturesUpdated;

        /// <summary>
        /// Whether the overdue balance shows as it does since 2024 (the OverdueBalance2024 feature).
        /// </summary>
        bool IsOverdueBalance2024Implementation();

        /// <summary>
        /// Whether the app shows the feature to the member: when their plan includes it.
        /// </summary>
        AppFeatures.FeatureAction IsAvailableFor(AppFeatures.AppFeature feature) =>
            IsIncluded(feature.ToString()) ? AppFeatures.FeatureAction.Show : AppFeatures.FeatureAction.Hide;

        /// <summary>
        /// Whether the features are read as they show in preview mode.
        /// </summary>
        void SetPreviewMode(bool isPreviewMode);

        /// <summary>
        /// Reads the member's features from the backend again.
        /// </summary>
        Task FetchFeaturesAsync();

        HeaderData HeaderData { get; }

        bool WorkoutsFeatureEnabled { get; }

        bool TutorialsFeatureEnabled { get; }

        bool VirtualTourFeatureEnabled { get; }

        /// <summary>
        /// Whether the member's plan lets them refer friends, and earn free months for it.
        /// </summary>
        bool EnableReferFriend { get; }

        bool EnableEarnFreeMonth { get; }

        /// <summary>
        /// Whether the member's plan includes the feature of that name (a menu entry, a benefit).
        /// </summary>
        bool IsIncluded(string feature);

        /// <summary>
        /// Takes the features of the member's home screen as the backend sent them.
        /// </summary>
        void Update(LORVINOR.Models.DTO.PFX.MobileService.BffHomeScreen screen);

        /// <summary>
        /// How the member's zip code is asked for and checked.
        /// </summary>
        AddressSettings AddressSettings { get; }

        /// <summary>
        /// Whether linking a membership also checks the member's birth year.
        /// </summary>
        bool EnableBirthYearCheck { get; }

        /// <summary>
        /// Whether a visitor may join a club from the app.
        /// </summary>
        FeatureStatus GetSignUpStatus();

        /// <summary>
        /// Whether clubs show their crowd history.
        /// </summary>
        bool IsCrowdHistoryAvailable();

        /// <summary>
        /// The message shown when a membership request fails.
        /// </summary>
        string CancelMembershipErrorMessage();

        /// <summary>
        /// Whether the club offers free months with its peak plans.
        /// </summary>
        bool PeakFreeMonth(string pfxClubId);

        /// <summary>
        /// The country of the member's account.
        /// </summary>
        string CountryCode { get; }
    }

    /// <summary>
    /// What the app's header shows: whether the member has messages.
    /// </summary>
    public class HeaderData
    {
        public bool HasMessages { get; set; }
    }

    public class AddressSettings
    {
        public string DefaultZipCode { get; set; }

        public bool ValidateZipCode { get; set; } = true;

        /// <summary>
        /// The form a zip code must have; none lets any through.
        /// </summary>
        public string ZipCodePattern { get; set; }
    }

    public record FeatureStatus(bool Enabled);
}
