/*
 * Ends editing of a text field when the user taps outside it. ConnectToPlatformEvents hooks the
 * field so that a tap recognizer is attached to its window when editing begins. When editing ends,
 * the first such recognizer found on the window is removed. The recognizer holds the field only
 * weakly and does not cancel touches, so the tap still reaches the view that was touched.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Foundation;
using UIKit;

namespace LORVINOR.iOS.Utils
{
    internal sealed class HidePickerTouchGestureRecognizer : UITapGestureRecognizer
    {
        /// <summary>
        /// Weak so that the window's recognizer does not keep the field alive after it leaves the
        /// screen.
        /// </summary>
        readonly WeakReference<UITextField> _targetView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HidePickerTouchGestureRecognizer(UITextField targetView)
        {
            _targetView = new WeakReference<UITextField>(targetView);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void TouchesEnded(NSSet touches, UIEvent evt)
        {
            if (_targetView.TryGetTarget(out UITextField target))
            {
                // The tap location is taken in the superview's coordinates because Frame is
                // expressed there; a tap inside the field leaves it editing.
                if (!target.Frame.Contains(LocationInView(target.Superview)))
                {
                    // Resigning first responder ends editing, which raises EditingDidEnd, and that
                    // handler detaches the recognizer.
                    target.ResignFirstResponder();
                }
            }

            base.TouchesEnded(touches, evt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConnectToPlatformEvents(UITextField textField)
        {
            textField.EditingDidBegin += OnEditingDidBegin;
            textField.EditingDidEnd += OnEditingDidEnd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnEditingDidBegin(object sender, EventArgs e)
        {
            if (sender is UITextField target)
            {
                var gesture = new HidePickerTouchGestureRecognizer(target)
                {
                    CancelsTouchesInView = false
                };

                // Without a window there is nothing to attach to, and without a superview the tap
                // could not be located, so the new recognizer is dropped.
                if (target.Window != null && target.Superview != null)
                {
                    target.Window.AddGestureRecognizer(gesture);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnEditingDidEnd(object sender, EventArgs e)
        {
            if (sender is UITextField target)
            {
                // The recognizer is found again on the window instead of being kept, and only the
                // first match is disconnected.
                var gesture = target.Window?.GestureRecognizers?.OfType<HidePickerTouchGestureRecognizer>().FirstOrDefault();
                gesture?.Disconnect();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Disconnect()
        {
            // View is the window the recognizer was added to; Remove searches that window again
            // and removes the first match.
            Remove(View as UIWindow);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Remove(UIWindow window)
        {
            var gesture = window?.GestureRecognizers?.OfType<HidePickerTouchGestureRecognizer>().FirstOrDefault();
            if (gesture != null)
            {
                window.RemoveGestureRecognizer(gesture);
            }
        }
    }
}
