using BradeNor.Resources;

namespace LORVINOR.Core
{
    public static partial class ApplicationConstants
    {
        public static partial class Values
        {
            public static partial class ResourceSharedImages
            {
                public static string ForYouMessages => Icons.DXMail;

                /// <summary>
                /// The inbox's icon while a message is unread.
                /// </summary>
                public static string ForYouMessagesNotif => Icons.DXInboxBell;

                public static string ForYouReferralProgram => Icons.DXReferFriend;

                public static string TutorialsIcon => Icons.DXTutorials;

                /// <summary>
                /// The background image of a tile that shows over an abstract pattern.
                /// </summary>
                public const string abstract_tile = "abstract_tile";
            }

            /// <summary>
            /// The keys of the remote configuration's toggles.
            /// </summary>
            public static class ApplicationRemoteConfigKeys
            {
                /// <summary>
                /// The home's refer-a-friend tile.
                /// </summary>
                public const string EnableReferAFriendV2 = nameof(EnableReferAFriendV2);
            }

            public static partial class AnalyticValues
            {
                public static partial class Events
                {
                    public static partial class Sections
                    {
                        public const string DailyIntention = "daily_intention";
                    }

                    /// <summary>
                    /// Where on the screen an entry tapped is.
                    /// </summary>
                    public static class Placements
                    {
                        /// <summary>
                        /// The hero, looking for you.
                        /// </summary>
                        public const string LFY = "lfy";
                    }

                    public static class Actions
                    {
                        public const string Click = "click";
                    }

                    /// <summary>
                    /// The labels of the content the app offers.
                    /// </summary>
                    public static class Editorial
                    {
                        public const string Workouts = "Workouts";

                        public const string YourDayPass = "Your day pass";
                    }

                    public static class Labels
                    {
                        /// <summary>
                        /// The member's referral code was there when they tapped.
                        /// </summary>
                        public const string referCodePopulated = "refer_code_populated";
                    }
                }
            }
        }
    }
}
