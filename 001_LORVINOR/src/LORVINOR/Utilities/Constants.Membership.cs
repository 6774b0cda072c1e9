namespace LORVINOR.Utilities
{
    public static partial class Constants
    {
        /// <summary>
        /// The log property that names the class a log entry comes from.
        /// </summary>
        public const string SourceContext = nameof(SourceContext);

        /// <summary>
        /// The values a web page is opened with: its address, its title and whether it offers to share.
        /// </summary>
        public const string Url = nameof(Url);

        public const string Title = nameof(Title);

        public const string ShareButtonIsVisible = nameof(ShareButtonIsVisible);
    }
}
