namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
        /// <summary>
        /// Churned members are left out of the marketing audience.
        /// </summary>
        public const bool HideChurnedUsers = true;

        /// <summary>
        /// The billing page lists the recurring and backup methods, and a prepaid one besides.
        /// </summary>
        public const int MaxPaymentMethods = 2;
        public const int MaxPrepayPaymentMethods = 3;

        /// <summary>
        /// The plan name of prepaid memberships paid per use and reimbursed.
        /// </summary>
        public const string PpuReimburse = "PPU Reimburse";

        public static class AnalyticsKeys
        {
            public const string UserIsChurnForMarketingKey = "user_is_churn";
            public const string IsChurnEpisodeFlagUserMarketingKey = "is_churn_episode";
            public const string MembershipCategoryKey = "membership_category";
            public const string BirthMonthKey = "birth_month";
            public const string BirthYearKey = "birth_year";
        }

        public static class Localization
        {
            /// <summary>
            /// The language the app shows its texts in.
            /// </summary>
            public static System.Globalization.CultureInfo PFLanguage => System.Globalization.CultureInfo.CurrentUICulture;
        }

        public static class AnalyticsScreenNames
        {
            public const string BillingInfoScreen = "Billing Info";
        }
    }
}
