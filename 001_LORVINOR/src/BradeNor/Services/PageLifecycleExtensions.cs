using LORVINOR.Forms;

namespace BradeNor.Services
{
    public static class PageLifecycleExtensions
    {
        /// <summary>
        /// Tells a page that its view shows again, as after the page above it was popped.
        /// </summary>
        public static void SendViewInitialized(this Page page)
        {
            if (page is ContentPageBase basePage)
                basePage.DidAppear();
        }
    }
}
