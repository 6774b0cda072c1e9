// Stand-in for WebKit's web view: it keeps the page it was asked to load (a request, an HTML string or
// a file) and its configuration, and asks its navigation delegate about each load; nothing is fetched,
// run or drawn.
using CoreGraphics;
using Foundation;
using UIKit;

namespace WebKit;

public enum WKNavigationActionPolicy : long { Cancel, Allow }

public enum WKNavigationResponsePolicy : long { Cancel, Allow }

public enum WKNavigationType : long { LinkActivated, FormSubmitted, BackForward, Reload, FormResubmitted, Other = -1 }

public enum WKUserScriptInjectionTime : long { AtDocumentStart, AtDocumentEnd }

[Flags]
public enum WKAudiovisualMediaTypes : ulong { None = 0, Audio = 1, Video = 2, All = ulong.MaxValue }

public partial class WKNavigation : NSObject { }

public partial class WKFrameInfo : NSObject
{
    public bool MainFrame { get; init; } = true;
}

public partial class WKNavigationAction : NSObject
{
    public NSUrlRequest Request { get; init; }
    public WKNavigationType NavigationType { get; init; } = WKNavigationType.Other;
    public WKFrameInfo TargetFrame { get; init; }
}

public partial class WKNavigationResponse : NSObject
{
    public bool IsForMainFrame { get; init; } = true;
}

public partial class WKScriptMessage : NSObject
{
    public string Name { get; init; }
    public NSObject Body { get; init; }
}

public interface IWKScriptMessageHandler
{
    void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message);
}

public delegate void WKJavascriptEvaluationResult(NSObject result, NSError error);

public interface IWKUIDelegate { }

public interface IWKUrlSchemeHandler { }

public partial class WKUserScript : NSObject
{
    public WKUserScript(NSString source, WKUserScriptInjectionTime injectionTime, bool isForMainFrameOnly) { Source = source; InjectionTime = injectionTime; IsForMainFrameOnly = isForMainFrameOnly; }
    public string Source { get; }
    public WKUserScriptInjectionTime InjectionTime { get; }
    public bool IsForMainFrameOnly { get; }
}

public partial class WKUserContentController : NSObject
{
    readonly List<WKUserScript> _scripts = new();
    readonly Dictionary<string, IWKScriptMessageHandler> _handlers = new();
    public WKUserScript[] UserScripts => _scripts.ToArray();
    public void AddUserScript(WKUserScript userScript) => _scripts.Add(userScript);
    public void RemoveAllUserScripts() => _scripts.Clear();
    public void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name) => _handlers[name] = scriptMessageHandler;
    public void RemoveScriptMessageHandler(string name) => _handlers.Remove(name);

    /// <summary>The page posts a message to a handler it was given.</summary>
    public void PostMessage(string name, NSObject body)
    {
        if (_handlers.TryGetValue(name, out var handler))
            handler.DidReceiveScriptMessage(this, new WKScriptMessage { Name = name, Body = body });
    }
}

public partial class WKPreferences : NSObject
{
    public bool JavaScriptEnabled { get; set; } = true;
    public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
    public bool ElementFullscreenEnabled { get; set; }
    public bool FraudulentWebsiteWarningEnabled { get; set; } = true;
    public nfloat MinimumFontSize { get; set; }
    public bool TextInteractionEnabled { get; set; } = true;
}

public partial class WKWebViewConfiguration : NSObject
{
    readonly Dictionary<string, IWKUrlSchemeHandler> _schemeHandlers = new();
    public WKPreferences Preferences { get; set; } = new();
    public WKUserContentController UserContentController { get; set; } = new();
    public bool SuppressesIncrementalRendering { get; set; }
    public bool AllowsAirPlayForMediaPlayback { get; set; } = true;
    public bool AllowsInlineMediaPlayback { get; set; }
    public WKAudiovisualMediaTypes MediaTypesRequiringUserActionForPlayback { get; set; } = WKAudiovisualMediaTypes.All;
    /// <summary>
    /// Any scheme is accepted here; WebKit throws when given a scheme it handles itself, such as
    /// https.
    /// </summary>
    public void SetUrlSchemeHandler(IWKUrlSchemeHandler urlSchemeHandler, string urlScheme) => _schemeHandlers[urlScheme] = urlSchemeHandler;
    public IWKUrlSchemeHandler GetUrlSchemeHandler(string urlScheme) => _schemeHandlers.GetValueOrDefault(urlScheme);
}

public partial class WKNavigationDelegate : NSObject
{
    public virtual void DidFailNavigation(WKWebView webView, WKNavigation navigation, NSError error) { }
    public virtual void DidFailProvisionalNavigation(WKWebView webView, WKNavigation navigation, NSError error) { }
    public virtual void DecidePolicy(WKWebView webView, WKNavigationAction navigationAction, Action<WKNavigationActionPolicy> decisionHandler) => decisionHandler(WKNavigationActionPolicy.Allow);
    public virtual void DecidePolicy(WKWebView webView, WKNavigationResponse navigationResponse, Action<WKNavigationResponsePolicy> decisionHandler) => decisionHandler(WKNavigationResponsePolicy.Allow);
    public virtual void DidFinishNavigation(WKWebView webView, WKNavigation navigation) { }
}

public partial class WKWebView : UIView
{
    public WKWebView(CGRect frame, WKWebViewConfiguration configuration) : base(frame) => Configuration = configuration ?? new();
    public WKWebViewConfiguration Configuration { get; }
    public WKNavigationDelegate NavigationDelegate { get; set; }
    public UIScrollView ScrollView { get; } = new();
    public NSUrl Url { get; private set; }
    public string Html { get; private set; }
    public List<string> EvaluatedScripts { get; } = new();

    /// <summary>Asks the navigation delegate; an allowed load becomes the page and finishes.</summary>
    public WKNavigation LoadRequest(NSUrlRequest request)
    {
        var navigation = new WKNavigation();
        var policy = WKNavigationActionPolicy.Allow;
        // The decision handler has to run before DecidePolicy returns, because a handler kept for
        // later leaves the policy at Allow; WebKit waits for the decision. Unlike WebKit, this
        // stub never asks the response policy either.
        NavigationDelegate?.DecidePolicy(this, new WKNavigationAction { Request = request, TargetFrame = new WKFrameInfo() }, p => policy = p);
        if (policy == WKNavigationActionPolicy.Allow)
        {
            Url = request.Url;
            Html = null;
            // This is called before LoadRequest returns, whereas WebKit calls it asynchronously.
            NavigationDelegate?.DidFinishNavigation(this, navigation);
        }
        return navigation;
    }

    public WKNavigation Load(NSUrlRequest request) => LoadRequest(request);

    /// <summary>
    /// The finish callback runs before this returns, whereas WebKit finishes the load
    /// asynchronously.
    /// </summary>
    public WKNavigation LoadHtmlString(string htmlString, NSUrl baseUrl)
    {
        Html = htmlString;
        Url = baseUrl;
        var navigation = new WKNavigation();
        NavigationDelegate?.DidFinishNavigation(this, navigation);
        return navigation;
    }

    /// <summary>
    /// readAccessUrl is ignored and the file is read as text; a missing file still finishes, with a
    /// null Html, whereas WebKit reports a failed navigation.
    /// </summary>
    public WKNavigation LoadFileUrl(NSUrl url, NSUrl readAccessUrl) => LoadHtmlString(File.Exists(url.Path) ? File.ReadAllText(url.Path) : null, url);

    /// <summary>No script engine here: the script is kept, and the result is empty.</summary>
    public Task<NSObject> EvaluateJavaScriptAsync(string javascript)
    {
        EvaluatedScripts.Add(javascript);
        return Task.FromResult<NSObject>(null);
    }

    /// <summary>No script engine here: the script is kept, and the handler gets an empty result.</summary>
    public void EvaluateJavaScript(string javascript, WKJavascriptEvaluationResult completionHandler)
    {
        EvaluatedScripts.Add(javascript);
        completionHandler?.Invoke(null, null);
    }
}
