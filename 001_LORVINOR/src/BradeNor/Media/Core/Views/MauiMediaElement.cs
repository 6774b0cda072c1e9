/*
 * A UIView that keeps the AVPlayerViewController, stored at construction only when embedded or
 * later through UpdateParentViewController. On a NotificationTapped lifecycle message, it
 * dismisses that controller without animation on the main thread.
 */
using AVKit;
using Microsoft.Maui.ApplicationModel;
using BradeNor.Handlers;
using UIKit;

namespace BradeNor.Media.Core.Views;

public class MauiMediaElement : UIView
{
	AVPlayerViewController? _playerViewController;

	public MauiMediaElement(AVPlayerViewController playerViewController, UIViewController parentViewController, bool embeded)
	{
		if (embeded)
		{
			_playerViewController = playerViewController;
		}
		MessagePublisher.Default.Subscribe(this, (r, m) => OnMessageReceived(m));
	}
	void OnMessageReceived(LifeCycleMessage a)
	{
		if (a == LifeCycleMessage.NotificationTapped)
		{
			// UIKit dismissal must run on the main thread; the returned task is discarded rather
			// than awaited.
			_ = MainThread.InvokeOnMainThreadAsync(async () =>
			{
				if (_playerViewController is not null)
				{
					await _playerViewController.DismissViewControllerAsync(false);
				}
			});
		}
	}

	public void UpdateParentViewController(AVPlayerViewController playerViewController, UIViewController parentViewController)
	{
		_playerViewController = playerViewController;
	}
}
