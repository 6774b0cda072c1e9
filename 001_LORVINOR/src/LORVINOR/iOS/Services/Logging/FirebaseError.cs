namespace LORVINOR.iOS.Services.Logging
{
    /// <summary>
    /// The endings of the messages of Firebase's errors that the app tells apart.
    /// </summary>
    public static class FirebaseError
    {
        /// <summary>
        /// Remote Config: a fetch failed and no values were activated before, nor defaults set.
        /// </summary>
        public const string NO_EXISTING_DEFAULTS_AVAILABLE = "No existing defaults available.";
    }
}
