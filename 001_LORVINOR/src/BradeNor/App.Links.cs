namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// The page that new pages are presented over: the window's.
        /// </summary>
        public Page RelevantPageForPresentingViewController => Windows.FirstOrDefault()?.Page;
    }
}
