namespace LORVINOR.Core
{
    /// <summary>
    /// What the app offers the member, as the member's plan and the backend decide.
    /// </summary>
    public partial interface IFeatureAvailability
    {
        event EventHandler FeaturesUpdated;

        HeaderData HeaderData { get; }

        bool WorkoutsFeatureEnabled { get; }

        bool TutorialsFeatureEnabled { get; }

        bool VirtualTourFeatureEnabled { get; }

        /// <summary>
        /// Whether the member's plan includes the feature of that name (a menu entry, a benefit).
        /// </summary>
        bool IsIncluded(string feature);

        /// <summary>
        /// Takes the features of the member's home screen as the backend sent them.
        /// </summary>
        void Update(LORVINOR.Models.DTO.PFX.MobileService.BffHomeScreen screen);
    }

    /// <summary>
    /// What the app's header shows: whether the member has messages.
    /// </summary>
    public class HeaderData
    {
        public bool HasMessages { get; set; }
    }
}
