namespace LORVINOR.Core
{
    /// <summary>
    /// What the home's links have in common.
    /// </summary>
    public static class HomeXShared
    {
        /// <summary>
        /// A link whose last path segment names the explore page (explore-pf, explore_pf).
        /// </summary>
        public static bool IsAnExploreAppUri(string url) =>
            Uri.TryCreate(url, UriKind.Absolute, out var uri)
            && string.Equals(LinkIntent.NameOf(uri.AbsolutePath), nameof(IntentTypes.ExplorePF), StringComparison.OrdinalIgnoreCase);
    }
}
