namespace LORVINOR.Core
{
    public enum OsType
    {
        iOS,
        Android
    }

    /// <summary>
    /// Which versions of the app the backend serves on an operating system: the latest one, the oldest
    /// one still supported, and what it tells the members of older ones.
    /// </summary>
    public class ClientDeprecation
    {
        public OsType Os { get; set; }

        public string LatestVersion { get; set; }

        public string MinimumVersion { get; set; }

        public string SoftDeprecationMessage { get; set; }

        /// <summary>
        /// Whether the app keeps what it stored when the member closes the update popup.
        /// </summary>
        public bool ShowSoftDeprecationPopup { get; set; }

        public List<DeprecatedFeature> DeprecatedFeatures { get; set; }

        /// <summary>
        /// Whether a version newer than the one running is out on the operating system.
        /// </summary>
        public bool HasNewVersionAvailable(OsType os) => Os == os && IsOlderThan(LatestVersion);

        /// <summary>
        /// Whether the version running is older than the version given.
        /// </summary>
        public static bool IsOlderThan(string version) =>
            Version.TryParse(version, out var other) && AppInfo.Current.Version < other;
    }

    /// <summary>
    /// A feature the backend no longer serves to older versions.
    /// </summary>
    public class DeprecatedFeature
    {
        public string Name { get; set; }

        public string MinimumVersion { get; set; }
    }
}
