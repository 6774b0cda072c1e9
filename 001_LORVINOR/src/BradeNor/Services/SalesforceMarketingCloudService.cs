namespace BradeNor
{
    /// <summary>
    /// Screen views for the marketing cloud's audience, with the member's marketing properties.
    /// </summary>
    public static class SalesforceMarketingCloudService
    {
        public static void TrackView(string screenName, Dictionary<string, string> parameters, Dictionary<string, string> userProperties) =>
            Analytics.TrackEvent("marketing_screen_view", parameters.Concat(userProperties)
                .Append(new("screen_name", screenName))
                .ToDictionary(p => p.Key, p => (object)p.Value));
    }

    /// <summary>
    /// What a retry policy retries.
    /// </summary>
    public enum PFRetryPolicy
    {
        PaymentMethod
    }

    /// <summary>
    /// Runs a retry policy once the service it waits for answers again; nothing is queued for
    /// retrying payment methods yet, so running it only records that it ran.
    /// </summary>
    public static class PFRetryPolicyExecutor
    {
        public static void Execute(PFRetryPolicy policy) => Serilog.Log.Debug("Retry policy {Policy} ran", policy);
    }
}
