/*
 * Applies one MAUI color to a bar button item's tint and its normal-state title text; a null color
 * passes null to both.
 */
using CoreGraphics;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Platform;
using UIKit;

namespace LORVINOR.iOS.Utils
{
	public static class UIToolbarHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateBarButtonTextAppearance(UIBarButtonItem item, Microsoft.Maui.Graphics.Color color)
		{
			item.TintColor = color?.ToPlatform();
			item.SetTitleTextAttributes(new UITextAttributes { TextColor = color?.ToPlatform() }, UIControlState.Normal);
		}
	}
}
