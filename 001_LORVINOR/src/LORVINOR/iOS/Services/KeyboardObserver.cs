/*
 * Tracks the on-screen keyboard for the whole app. Once Init has registered UIKit's will-show and
 * will-hide notifications, each notification updates the static IsKeyboardShown flag and
 * LastFrameEnd. It is then re-raised to subscribers through a weak event manager. Handlers added
 * before Init get nothing until Init has run.
 */
using CoreGraphics;
using Foundation;
using System;
using System.Runtime.CompilerServices;
using UIKit;
using Microsoft.Maui;

namespace LORVINOR.iOS.Services
{
    public static class KeyboardObserver
    {
        /// <summary>
        /// Holds subscribers weakly, so an object that does not unsubscribe can still be collected.
        /// </summary>
        static readonly WeakEventManager _weakEventManager = new WeakEventManager();
        static bool _initialized = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static KeyboardObserver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // The flag stops repeated Init calls from registering the observers a second time,
            // which would raise every event twice.
            if (!_initialized)
            {
                UIKeyboard.Notifications.ObserveWillHide(OnKeyboardHidden);
                UIKeyboard.Notifications.ObserveWillShow(OnKeyboardShown);

                _initialized = true;
            }
        }

        public static event EventHandler<UIKeyboardEventArgs> KeyboardWillHide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add => _weakEventManager.AddEventHandler(value, nameof(KeyboardWillHide));

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => _weakEventManager.RemoveEventHandler(value, nameof(KeyboardWillHide));
        }

        public static event EventHandler<UIKeyboardEventArgs> KeyboardWillShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add => _weakEventManager.AddEventHandler(value, nameof(KeyboardWillShow));

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove => _weakEventManager.RemoveEventHandler(value, nameof(KeyboardWillShow));
        }

        /// <summary>
        /// The frame the keyboard ends at, as UIKit reports it in the notification; until the first
        /// notification it is the default empty rectangle.
        /// </summary>
        public static CGRect LastFrameEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public static bool IsKeyboardShown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        } = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnKeyboardHidden(object sender, UIKeyboardEventArgs args)
        {
            // State is updated before handlers run, so a handler that reads IsKeyboardShown or
            // LastFrameEnd sees the new values.
            IsKeyboardShown = false;
            LastFrameEnd = args.FrameEnd;

            _weakEventManager.HandleEvent(sender, args, nameof(KeyboardWillHide));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnKeyboardShown(object sender, UIKeyboardEventArgs args)
        {
            // As on hide, the state is set first and then subscribers are notified.
            IsKeyboardShown = true;
            LastFrameEnd = args.FrameEnd;

            _weakEventManager.HandleEvent(sender, args, nameof(KeyboardWillShow));
        }
    }
}
