namespace LORVINOR.Core
{
    /// <summary>
    /// Keys of the values the app keeps in the device's preferences.
    /// </summary>
    public static partial class PreferenceKeys
    {
        public static class Workouts
        {
            /// <summary>
            /// The ids of the workouts last picked for the member.
            /// </summary>
            public const string RecommendedTrainings = "workouts_recommended_trainings";
        }

        /// <summary>
        /// The member's home club.
        /// </summary>
        public const string ME_PFX_CLUB_ID = "me_pfx_club_id";

        /// <summary>
        /// Which of the debug page's addresses the HTTP connection check asks next.
        /// </summary>
        public const string NEXT_URL_TO_GET_CONNECTION_INFO = "next_url_to_get_connection_info";

        public static class ServerConfig
        {
            /// <summary>
            /// Whether the inbox reads the debug page's marketing service mock.
            /// </summary>
            public const string IsMockInboxServiceEnabled = "is_mock_inbox_service_enabled";
        }
    }
}
