/*
 * Maps the app's Orientation setting to a UIKit orientation mask; AllButUpsideDown keeps its
 * meaning and every other value falls back to portrait only.
 */
using LORVINOR.Forms;
using UIKit;

namespace LORVINOR.Core.Extensions
{
    public static class OrientationExtensions
    {
        public static UIInterfaceOrientationMask ToUIInterfaceOrientationMask(this Orientation orientation) => orientation switch
        {
            Orientation.AllButUpsideDown => UIInterfaceOrientationMask.AllButUpsideDown,
            _ => UIInterfaceOrientationMask.Portrait
        };
    }
}
