/*
 * Wraps the shared click tracker for taps on the home navigation footer. It fixes the event type,
 * the label and the footer area, so callers pass only the click text and the screen.
 */
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.Home.Utils
{
    public static class HomeAnalyticsHelper
    {
        public static void TrackNavFooter(string clickText, string clickScreen)
        {
            AnalyticsHelper.TrackClickEvent(
                "selection",
                clickText,
                "Navigation Footer",
                clickScreen,
                areaSection: AreaSectionTypes.Footer);
        }
    }
}
