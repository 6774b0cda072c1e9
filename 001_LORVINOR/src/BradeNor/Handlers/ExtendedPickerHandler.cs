/*
 * Registers a picker mapping under the IPicker key. When it runs for a handler whose platform view
 * is a MauiPicker, it subscribes to ValueChanged so the layer border turns black on each new
 * selection.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using System.Runtime.InteropServices;
using UIKit;

namespace BradeNor.Handlers;

public class ExtendedPickerHandler : PickerHandler
{
	public ExtendedPickerHandler()
	{
		Mapper.AppendToMapping(
			nameof(IPicker),
			(handler, view) =>
			{
				if (handler.PlatformView is MauiPicker baseView)
				{
					_ = baseView.SubscribeToNotification(
						UIControlEvent.ValueChanged,
						(_, _) => baseView.Layer.BorderColor = Colors.Black.ToPlatform().CGColor,
						disposeWhenViewsAreGarbageCollected: true);
				}
			});
	}
}
