/*
 * iOS handler that hosts a FormsWebView inside a WKWebView. Connecting registers one invokeAction
 * script message handler and injects a listener script for each VirtualView callback; later
 * CallbackAdded events add more, and disconnecting removes them. Source changes go through
 * MapSource and SetSource, which load inline or bundled HTML strings or a URL request, with the
 * static baseUrl as the base for inline HTML. The nested CustomWKWebView answers JavaScript alert,
 * confirm and prompt calls with a UIAlertController shown on a temporary status bar controller,
 * and blocks the calling thread until the user taps a button.
 */
using System.Runtime.ExceptionServices;
using Foundation;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using BradeNor;
using UIKit;
using WebKit;

#nullable enable
namespace LORVINOR.iOS;

public partial class FormsWebViewHandler : ViewHandler<FormsWebView, WKWebView>
{
	internal partial class CustomWKWebView : WKWebView, IWKScriptMessageHandler, IWKUIDelegate
	{
		public void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message)
		{
		}

		/// <summary>
		/// Bound to WebKit's alert selector through Export. Tapping OK calls completionHandler
		/// first and then tears down the status bar controller through dismissed.
		/// </summary>
		[Export("webView:runJavaScriptAlertPanelWithMessage:initiatedByFrame:completionHandler:")]
		public void RunJavaScriptAlertPanel(WKWebView webView, string message, WKFrameInfo frame, Action completionHandler)
		{
			// Null while the alert is built. It is assigned only inside the posted callback, and
			// the OK action reads it through the closure when tapped.
			Action? dismissed = null;
			// The title is empty, so the page's message becomes the alert body.
			UIAlertController alertController = UIAlertController.Create("", message, UIAlertControllerStyle.Alert);
			alertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, delegate
			{
				completionHandler();
				dismissed?.Invoke();
			}));
			GetController(alertController);
			// The popover anchor is set only when the alert actually has a popover controller.
			if (alertController.PopoverPresentationController != null)
			{
				alertController.PopoverPresentationController.SourceView = this;
				alertController.PopoverPresentationController.PermittedArrowDirections = UIPopoverArrowDirection.Unknown;
			}
			// Wait blocks the current thread until Exit runs after the user answers the alert.
			ControlledSynchronization controlledSynchronization = new ControlledSynchronization();
			// Runs on the synchronization context. It shows a new status bar controller, points
			// dismissed at hiding it and releasing the waiting thread, and then presents the alert
			// on it.
			SendOrPostCallback callback = delegate
			{
				UTStatusBarViewController statusBarViewController = new UTStatusBarViewController();
				statusBarViewController.ShowInWindow();
				dismissed = delegate
				{
					statusBarViewController.DismissViewController(animated: false, null);
					statusBarViewController.HideFromWindow();
					controlledSynchronization.Exit();
				};
				statusBarViewController.PresentViewController(alertController, animated: true, null);
			};
			// When the calling thread has no context, it falls back to a plain
			// SynchronizationContext, whose Post queues the callback to the thread pool.
			SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
			synchronizationContext.Post(callback, null);
			// The method returns to WebKit only after a button action has run dismissed, which
			// calls Exit.
			controlledSynchronization.Wait();
		}

		/// <summary>
		/// Same flow as the alert panel but with two buttons: OK reports true to WebKit and Cancel
		/// reports false.
		/// </summary>
		[Export("webView:runJavaScriptConfirmPanelWithMessage:initiatedByFrame:completionHandler:")]
		public void RunJavaScriptConfirmPanel(WKWebView webView, string message, WKFrameInfo frame, Action<bool> completionHandler)
		{
			Action? dismissed = null;
			UIAlertController alertController = UIAlertController.Create("", message, UIAlertControllerStyle.Alert);
			alertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, delegate
			{
				completionHandler(obj: true);
				dismissed?.Invoke();
			}));
			alertController.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Default, delegate
			{
				completionHandler(obj: false);
				dismissed?.Invoke();
			}));
			GetController(alertController);
			if (alertController.PopoverPresentationController != null)
			{
				alertController.PopoverPresentationController.SourceView = this;
				alertController.PopoverPresentationController.PermittedArrowDirections = UIPopoverArrowDirection.Unknown;
			}
			ControlledSynchronization controlledSynchronization = new ControlledSynchronization();
			SendOrPostCallback callback = delegate
			{
				UTStatusBarViewController statusBarViewController = new UTStatusBarViewController();
				statusBarViewController.ShowInWindow();
				dismissed = delegate
				{
					statusBarViewController.DismissViewController(animated: false, null);
					statusBarViewController.HideFromWindow();
					controlledSynchronization.Exit();
				};
				statusBarViewController.PresentViewController(alertController, animated: true, null);
			};
			SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
			synchronizationContext.Post(callback, null);
			controlledSynchronization.Wait();
		}

		/// <summary>
		/// Prompt variant. The text field starts with defaultText, or empty if that is null. OK
		/// returns the field text, with null turned into an empty string, and Cancel returns null,
		/// which the page's prompt call receives.
		/// </summary>
		[Export("webView:runJavaScriptTextInputPanelWithPrompt:defaultText:initiatedByFrame:completionHandler:")]
		public void RunJavaScriptTextInputPanel(WKWebView webView, string prompt, string defaultText, WKFrameInfo frame, Action<string?> completionHandler)
		{
			Action? dismissed = null;
			UIAlertController alertController = UIAlertController.Create("", prompt, UIAlertControllerStyle.Alert);
			alertController.AddTextField(delegate (UITextField textField)
			{
				textField.Text = defaultText ?? "";
			});
			alertController.AddAction(UIAlertAction.Create("OK", UIAlertActionStyle.Default, delegate
			{
				// The only text field is the one added above, so index 0 is that field.
				completionHandler(alertController.TextFields![0].Text ?? "");
				dismissed?.Invoke();
			}));
			alertController.AddAction(UIAlertAction.Create("Cancel", UIAlertActionStyle.Default, delegate
			{
				completionHandler(null);
				dismissed?.Invoke();
			}));
			GetController(alertController);
			if (alertController.PopoverPresentationController != null)
			{
				alertController.PopoverPresentationController.SourceView = this;
				alertController.PopoverPresentationController.PermittedArrowDirections = UIPopoverArrowDirection.Unknown;
			}
			ControlledSynchronization controlledSynchronization = new ControlledSynchronization();
			SendOrPostCallback callback = delegate
			{
				UTStatusBarViewController statusBarViewController = new UTStatusBarViewController();
				statusBarViewController.ShowInWindow();
				dismissed = delegate
				{
					statusBarViewController.DismissViewController(animated: false, null);
					statusBarViewController.HideFromWindow();
					controlledSynchronization.Exit();
				};
				statusBarViewController.PresentViewController(alertController, animated: true, null);
			};
			SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
			synchronizationContext.Post(callback, null);
			controlledSynchronization.Wait();
		}
	}

	/// <summary>
	/// Static, so the value set through BaseUrl is shared by every handler instance and applies to
	/// later inline HTML loads. With the default empty value, the base URL text is just "/".
	/// </summary>
	private static string baseUrl = string.Empty;

	public static string BaseUrl
	{
		set
		{
			baseUrl = value;
		}
	}

	/// <summary>
	/// The cast throws InvalidCastException if the platform view is not a CustomWKWebView.
	/// </summary>
	protected override async void ConnectHandler(WKWebView platformView)
	{
		base.ConnectHandler(platformView);
		platformView.NavigationDelegate = new FormsNavigationDelegate(this);
		CustomWKWebView customWebView = (CustomWKWebView)platformView;
		WKUserContentController controller = customWebView.Configuration.UserContentController;
		// A single handler named invokeAction receives all callbacks. Each injected script
		// prefixes its data with the callback name and a colon, so callback "login" posting "abc"
		// sends "login:abc".
		controller.AddScriptMessageHandler(customWebView, "invokeAction");
		foreach (string callback in base.VirtualView.Callbacks)
		{
			// The trailing true limits each script to the main frame. User scripts are injected at
			// document end into every new document loaded afterwards.
			controller.AddUserScript(new WKUserScript(new NSString(Extensions.AddListenerJavascript + "('" + callback + "', function(data) { window.webkit.messageHandlers.invokeAction.postMessage('" + callback + ":' + data); });"), WKUserScriptInjectionTime.AtDocumentEnd, true));
		}
		// Subscribed after the existing callbacks are wired.
		base.VirtualView.CallbackAdded += OnCallbackAdded;
	}

	/// <summary>
	/// Undoes the connect step. It unsubscribes first so no callback is added during teardown, then
	/// removes all user scripts and the invokeAction handler.
	/// </summary>
	protected override void DisconnectHandler(WKWebView platformView)
	{
		base.VirtualView.CallbackAdded -= OnCallbackAdded;
		platformView.Configuration.UserContentController.RemoveAllUserScripts();
		platformView.Configuration.UserContentController.RemoveScriptMessageHandler("invokeAction");
		base.DisconnectHandler(platformView);
	}

	/// <summary>
	/// e is the new callback name. WebKit rejects a second message handler with an existing name,
	/// so a repeated callback name, or one called invokeAction, fails here.
	/// </summary>
	private void OnCallbackAdded(object sender, string e)
	{
		// Registers a handler named after the new callback and injects the same listener script
		// that the connect step adds, for later loads and the current document.
		base.PlatformView.Configuration.UserContentController.AddScriptMessageHandler((CustomWKWebView)base.PlatformView, e);
		// This listener text must stay identical to the one built in ConnectHandler so that every
		// callback posts in the same name:data format.
		string script = Extensions.AddListenerJavascript + "('" + e + "', function(data) { window.webkit.messageHandlers.invokeAction.postMessage('" + e + ":' + data); });";
		base.PlatformView.Configuration.UserContentController.AddUserScript(new WKUserScript(new NSString(script), WKUserScriptInjectionTime.AtDocumentEnd, true));
		base.PlatformView.EvaluateJavaScript(script, null);
	}

	/// <summary>
	/// Static hook that reloads content from the view's current Source.
	/// </summary>
	private static void MapSource(FormsWebViewHandler handler, FormsWebView virtualView)
	{
		handler.SetSource();
	}

	/// <summary>
	/// HTML sources load as strings and URL sources as requests. Any other source type leaves the
	/// view unchanged.
	/// </summary>
	private void SetSource()
	{
		if (base.VirtualView.Source is HtmlWebViewSource htmlWebViewSource)
		{
			LoadStringData();
		}
		else if (base.VirtualView.Source is UrlWebViewSource)
		{
			LoadInternetContent();
		}
	}

	private void LoadStringData()
	{
		if (base.VirtualView?.Source is HtmlWebViewSource htmlWebViewSource)
		{
			HtmlWebViewSource htmlSource = htmlWebViewSource;
			if (htmlSource != null)
			{
				// Inline Html takes priority over BaseUrl. After loading it, the code falls
				// through to the transparency step below.
				if (!string.IsNullOrEmpty(htmlSource.Html))
				{
					base.PlatformView.LoadHtmlString(htmlSource.Html, new NSUrl(baseUrl + "/", true));
				}
				else if (htmlSource.BaseUrl != null)
				{
					// BaseUrl is used as a file name inside the bundle, so "terms.html" reads
					// <bundle>/Resources/HTMLLocalizations/terms.html. ReadAllText throws if that
					// file is missing.
					string htmlString = File.ReadAllText(NSBundle.MainBundle.BundlePath + "/Resources/HTMLLocalizations/" + htmlSource.BaseUrl);
					base.PlatformView.LoadHtmlString(htmlString, NSBundle.MainBundle.BundleUrl);
					// Returns before the transparency step, so bundled pages keep the web view's
					// default background.
					return;
				}
				// Reached after inline HTML, or when neither Html nor BaseUrl is set, in which
				// case nothing is loaded.
				base.PlatformView.ScrollView.BackgroundColor = UIColor.Clear;
				base.PlatformView.Opaque = false;
				return;
			}
		}
		// Reached only when Source is not an HtmlWebViewSource or VirtualView is null, and it
		// loads an empty page.
		base.PlatformView.LoadHtmlString("", new NSUrl(baseUrl + "/", true));
	}

	private void LoadLocalFile()
	{
		string file = base.VirtualView!.Source!.ToString()!;
		NSUrl url = NSUrl.FromFilename(Path.Combine(NSBundle.MainBundle.BundlePath, file));
		base.PlatformView.LoadFileUrl(url, url);
	}

	private void LoadInternetContent()
	{
		// A null Url leaves the current page in place. A relative or malformed string makes the
		// Uri constructor throw UriFormatException.
		Uri url = ((UrlWebViewSource)base.VirtualView.Source).Url is { } address ? new Uri(address) : null;
		if (url != null)
		{
			// Passes the escaped AbsoluteUri text, so a space in the address becomes %20.
			base.PlatformView.LoadRequest(new NSUrlRequest(NSUrl.FromString(url.AbsoluteUri)));
		}
	}

	private void OnRefreshRequested(object? sender, EventArgs e)
	{
	}

	private void OnForwardRequested(object? sender, EventArgs e)
	{
	}

	private void OnBackRequested(object? sender, EventArgs e)
	{
	}
}
