/*
 * Turns KeyboardObserver events into one offset for a single consumer. The callback given at
 * construction receives the keyboard height when the keyboard shows and 0 when it hides. Subscribe
 * pushes the current offset at once, and later changes are reported only when the value differs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LORVINOR.iOS.Services;
using UIKit;

namespace LORVINOR.iOS.Utils
{
	public class KeyboardObserverHelper
	{
		readonly Action<NFloat> _updateOffset;
		/// <summary>
		/// Starts at 0, so Subscribe reports 0 even if a keyboard is already on screen.
		/// </summary>
		NFloat _currentKeyboardOffset = 0;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyboardObserverHelper(Action<NFloat> updateOffset)
		{
			_updateOffset = updateOffset;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Subscribe()
		{
			KeyboardObserver.KeyboardWillShow += KeyboardObserverOnKeyboardWillShow;
			KeyboardObserver.KeyboardWillHide += KeyboardObserverOnKeyboardWillHide;
			UpdateKeyboardOffset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Unsubscribe()
		{
			KeyboardObserver.KeyboardWillShow -= KeyboardObserverOnKeyboardWillShow;
			KeyboardObserver.KeyboardWillHide -= KeyboardObserverOnKeyboardWillHide;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void KeyboardObserverOnKeyboardWillShow(object sender, UIKeyboardEventArgs e)
		{
			// Example: a 300-point keyboard shows, the offset goes from 0 to 300 and the callback
			// runs; a second will-show at 300 is ignored.
			if (_currentKeyboardOffset != e.FrameEnd.Height)
			{
				_currentKeyboardOffset = e.FrameEnd.Height;
				UpdateKeyboardOffset();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void KeyboardObserverOnKeyboardWillHide(object sender, UIKeyboardEventArgs e)
		{
			// A hide only reports when an offset was set, so repeated hides call back just once.
			if (_currentKeyboardOffset != 0)
			{
				_currentKeyboardOffset = 0;
				UpdateKeyboardOffset();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateKeyboardOffset() => _updateOffset(_currentKeyboardOffset);
	}
}
