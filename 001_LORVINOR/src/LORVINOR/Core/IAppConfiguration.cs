namespace LORVINOR.Core
{
    /// <summary>
    /// The app's configuration (appsettings.json).
    /// </summary>
    public interface IAppConfiguration
    {
        /// <summary>
        /// Whether the workouts offer a visitor to get started (sign up).
        /// </summary>
        bool IsGetStartedEnabled { get; }

        string Environment { get; }

        IEnumerable<string> LocationIndependentHeroUrls { get; }

        bool VirtualTourEnabled { get; }

        /// <summary>
        /// The app's page in the app store, which the member shares.
        /// </summary>
        string ShareAppUrl { get; }

        /// <summary>
        /// How the sign-in page shows (EnabledUI: the app's own sign-in page).
        /// </summary>
        string DXLoginEnabledUI { get; }

        /// <summary>
        /// Whether screen views also go to the marketing cloud.
        /// </summary>
        bool ShouldTrackSalesforceMarketingCloud { get; }

        /// <summary>
        /// Whether the member site's redesigned join flow is on, whose checkout loads no Tableau script.
        /// </summary>
        bool EnableRedesignedJoinFlow { get; }

        /// <summary>
        /// The member's group in the referral offer's trial (Experiment, Control, or none).
        /// </summary>
        string ReferralProgramGroup { get; }

        /// <summary>
        /// The web join flow's address.
        /// </summary>
        string JoinFlowEndPoint { get; }

        /// <summary>
        /// The member backend's address (the ApiServerBaseUri setting).
        /// </summary>
        string GetApiBase();

        /// <summary>
        /// Whether an activity's duration is given in minutes (else in hours).
        /// </summary>
        bool FormatLocalizationDataFromWeightService { get; }

        /// <summary>
        /// The configuration as the debug pages list it: its dev toggles are these settings.
        /// </summary>
        object Settings { get; }

        /// <summary>
        /// The membership plans the app offers (its MembershipPlans setting).
        /// </summary>
        LORVINOR.Forms.DX.Membership.MembershipPlans MembershipPlans { get; }

        /// <summary>
        /// The plans page's plans by country: the MembershipPlans setting's plans, as tabs with their amenities.
        /// </summary>
        IReadOnlyDictionary<LORVINOR.Models.Enums.MembershipPageConfigurationType, List<LORVINOR.Forms.DX.Membership.MembershipPageItem>> MembershipPageDetails { get; }

        /// <summary>
        /// The footnotes of the plans' amenities, numbered in the order the plans list them.
        /// </summary>
        LORVINOR.Forms.DX.Membership.CommonMembershipPageDetails CommonMembershipPageDetails { get; }

        /// <summary>
        /// Changes a setting now and keeps the change for the app's next starts.
        /// </summary>
        void SaveSetting(string name, string value);
    }

    public static class AppSettings
    {
        public const string EnvironmentProduction = "Production";
    }
}
