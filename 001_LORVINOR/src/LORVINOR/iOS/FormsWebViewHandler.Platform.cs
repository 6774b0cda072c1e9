using CoreGraphics;
using Microsoft.Maui.Handlers;
using BradeNor;
using UIKit;
using WebKit;

#nullable enable
namespace LORVINOR.iOS;

public partial class FormsWebViewHandler
{
	public static readonly IPropertyMapper<FormsWebView, FormsWebViewHandler> Mapper =
		new PropertyMapper<FormsWebView, FormsWebViewHandler>(ViewMapper)
		{
			[nameof(WebView.Source)] = MapSource
		};

	public FormsWebViewHandler() : base(Mapper)
	{
	}

	protected override WKWebView CreatePlatformView() => new CustomWKWebView(CGRect.Empty, new WKWebViewConfiguration());

	internal partial class CustomWKWebView
	{
		public CustomWKWebView(CGRect frame, WKWebViewConfiguration configuration) : base(frame, configuration)
		{
		}

		/// <summary>
		/// The view controller that presents the alert: the one of the window that shows this web view.
		/// </summary>
		UIViewController GetController(UIAlertController alertController) =>
			Window?.RootViewController ?? UIApplication.SharedApplication.KeyWindow?.RootViewController;
	}
}

/// <summary>
/// The JavaScript that the app's web pages use to listen for the app's callbacks.
/// </summary>
public static class Extensions
{
	public const string AddListenerJavascript = "window.addEventListener";
}

/// <summary>
/// Lets a caller wait until another piece of code, run later, says it is done.
/// </summary>
public sealed class ControlledSynchronization
{
	readonly ManualResetEventSlim _done = new();

	public void Wait() => _done.Wait();

	public void Exit() => _done.Set();
}

/// <summary>
/// A view controller shown over the app, in its own window, to present an alert.
/// </summary>
public class UTStatusBarViewController : UIViewController
{
	UIWindow? _window;

	public void ShowInWindow()
	{
		_window = new UIWindow { RootViewController = this };
		_window.MakeKeyAndVisible();
	}

	public void HideFromWindow() => _window = null;
}
