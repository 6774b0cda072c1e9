namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// Whether the app is busy opening a page.
        /// </summary>
        public bool IsBusy { get; set; }

        /// <summary>
        /// How many activities of the app are running.
        /// </summary>
        public int ActivityCount { get; set; }
    }
}
