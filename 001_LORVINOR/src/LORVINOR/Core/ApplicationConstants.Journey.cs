namespace LORVINOR.Core
{
    public static partial class ApplicationConstants
    {
        public static partial class Values
        {
            /// <summary>
            /// The images the home's tiles share.
            /// </summary>
            public static partial class ResourceSharedImages
            {
                public const string ForYouJourney = "for_you_journey";
            }

            public static partial class AnalyticValues
            {
                /// <summary>
                /// The events the app tracks: an action in a section of a screen.
                /// </summary>
                public static partial class Events
                {
                    public static partial class Sections
                    {
                        public const string JustForYou = "just_for_you";
                    }

                    /// <summary>
                    /// A tap on an entry of a section of a screen.
                    /// </summary>
                    public static GAEventAction SectionAction(string section, string name, string screenName) => new(section, name, screenName);
                }
            }
        }
    }

    /// <summary>
    /// What the member did where: the section, the entry they tapped and the screen it is on.
    /// </summary>
    public record GAEventAction(string Section, string Name, string ScreenName);
}
