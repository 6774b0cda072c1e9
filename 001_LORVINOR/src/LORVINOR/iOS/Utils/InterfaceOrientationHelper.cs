/*
 * Holds the app's allowed interface orientations in a lazily created singleton and applies
 * orientation requests. A request is converted to a mask and stored in OrientationMask. The code
 * then writes an orientation value into the device's orientation key and re-adds every window's
 * subviews. Finally it asks UIKit, on the main thread, to rotate to the device orientation.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Forms;
using UIKit;

namespace LORVINOR.iOS.Utils
{
    public class InterfaceOrientationHelper
    {
        /// <summary>
        /// Lazy creates the single instance on first access and is thread-safe by default.
        /// </summary>
        static readonly Lazy<InterfaceOrientationHelper> _lazy = new Lazy<InterfaceOrientationHelper>(() => new InterfaceOrientationHelper());
        /// <summary>
        /// Starts as portrait only and is replaced by each handled request.
        /// </summary>
        public UIInterfaceOrientationMask OrientationMask = UIInterfaceOrientationMask.Portrait;

        /// <summary>
        /// Set when the app is about to terminate.
        /// </summary>
        public static bool AppWillTerminate { get; set; }

        public static InterfaceOrientationHelper Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _lazy.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        InterfaceOrientationHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OrientationChangeRequestHandler(object sender, EventArg<OrientationRequestArgs> e)
        {
            _handleOrientationChangeRequest(e.Arg.RequestedOrientation.ToUIInterfaceOrientationMask());
        }

        /// <summary>
        /// On iOS there is not right API to cause an device orientation change. Using a hack to simulate it. 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void _handleOrientationChangeRequest(UIInterfaceOrientationMask interfaceOrientationMask)
        {
            OrientationMask = interfaceOrientationMask;

            // Writes the orientation from MAUI's display info into the device's orientation key,
            // casting the enum value to int as it is.
            UIDevice.CurrentDevice.SetValueForKey(new Foundation.NSNumber((int)Microsoft.Maui.Devices.DeviceDisplay.MainDisplayInfo.Orientation), new Foundation.NSString("orientation"));

            // ToList takes a snapshot of the windows before their views are moved.
            var windows = UIApplication.SharedApplication.ConnectedScenes.OfType<UIWindowScene>().SelectMany(s => s.Windows).ToList();
            foreach (var window in windows)
            {
                // Each subview is removed and added back to the same window; because they are
                // re-added in their original order, the stacking order ends up unchanged.
                foreach (var view in window.Subviews)
                {
                    view.RemoveFromSuperview();
                    window.AddSubview(view);
                }
            }

            // Runs on the main thread because UIKit rotation calls belong there.
            UIApplication.SharedApplication.InvokeOnMainThread(() => UIViewController.AttemptRotationToDeviceOrientation());
        }
    }
}
