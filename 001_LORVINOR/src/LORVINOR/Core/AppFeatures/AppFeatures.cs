namespace LORVINOR.Core.AppFeatures
{
    /// <summary>
    /// Features the member's plan decides, by the name the backend gives them.
    /// </summary>
    public enum AppFeature
    {
        SHOW_DIGITAL_MEMBERSHIPS
    }

    /// <summary>
    /// Whether the app shows a feature.
    /// </summary>
    public enum FeatureAction
    {
        Show,
        Hide
    }

    /// <summary>
    /// Enrolment where the app's purchases include the club membership (all inclusive).
    /// </summary>
    public static class AllInclusiveEnrollmentFeature
    {
        public const string FEATURE_NAME = "AllInclusiveEnrollment";
    }
}
