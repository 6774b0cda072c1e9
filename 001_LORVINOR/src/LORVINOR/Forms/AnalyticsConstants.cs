/*
 * Fixed string names for analytics properties and events. Each is matched by its exact value, so
 * changing one changes what is recorded under it.
 */
namespace LORVINOR.Forms
{
    public static class AnalyticsConstants
    {
        public const string BRANCH_IO_PATH_PROP = "branch_io_path";
        public const string BRANCHIO_ERROR_CODE = "branch_io_error_code";
        public const string USER_CAMPAIGN_PROP = "user_campaign";
        public const string ANALYTICS_4_INSTANCE_ID = "ga4_instance_id";
        public const string ANALYTICS_4_USER_ID = "ga4_user_id";
        public const string TYPE_USER_PROPERTY = "user_property";
        public const string CallbackActionClick = "click";
        public const string CallbackClickContextNav = "nav";
        public const string DIGITAL_MEMBERSHIP_PROP = "digital_membership";
    }

    /// <summary>
    /// Event names, kept apart from the property names above.
    /// </summary>
    public static class AnalyticsDesignators
    {
        public const string BRANCHIO_PING_EVENT = "branch_io_ping";
        public const string BRANCHIO_ERROR_EVENT = "branch_io_error";
        public const string DIGITAL_MEMBERSHIPS_RC_RESTORED_PURCHASE_AFTER_AUTH = "digital_memberships_rc_restored_purchase_after_auth";
    }
}
