// Stand-in for Branch's SDK: link handling. A link the app is opened with (launch options, a universal
// link's activity, a push payload's "branch" entry, or OpenUrl) becomes the session's data: the link's
// query parameters plus "~referring_link", handed to the callback the app registered with InitSession.
// A session started with no link hands over empty data. Data that arrives before a callback is
// registered waits for it.
using System.Web;
using Foundation;
using Serilog;

namespace BranchSDK;

public class Branch
{
    static readonly Dictionary<string, Branch> s_instances = [];

    readonly Queue<Dictionary<string, string>> _pending = new();
    IBranchBUOSessionInterface _callback;

    public static Branch GetInstance(string branchKey)
    {
        lock (s_instances)
        {
            if (!s_instances.TryGetValue(branchKey ?? string.Empty, out var branch))
                s_instances[branchKey ?? string.Empty] = branch = new Branch();
            return branch;
        }
    }

    public bool IsDebug { get; private set; }

    public void SetDebug() => IsDebug = true;

    /// <summary>Registers the callback that gets each session's link data.</summary>
    public void InitSession(IBranchBUOSessionInterface callback)
    {
        _callback = callback;
        while (_pending.TryDequeue(out var data))
            Deliver(data);
    }

    /// <summary>Starts the session with the link in the launch options, if any.</summary>
    public void HandleDeepLink(NSDictionary launchOptions = null)
    {
        if (launchOptions?["UIApplicationLaunchOptionsURLKey"] is NSUrl url)
            OpenUrl(url);
        else
            Deliver([]);
    }

    public bool OpenUrl(NSUrl url)
    {
        if (!Uri.TryCreate(url?.AbsoluteString, UriKind.Absolute, out var uri))
        {
            Log.Warning("Branch: not a link: {Url}", url?.AbsoluteString);
            _callback?.SessionRequestError(new BranchError(-1, $"not a link: {url?.AbsoluteString}"));
            return false;
        }
        var query = HttpUtility.ParseQueryString(uri.Query);
        var data = query.AllKeys.Where(k => k is not null).ToDictionary(k => k, k => query[k]);
        data["~referring_link"] = uri.ToString();
        Deliver(data);
        return true;
    }

    public bool ContinueUserActivity(NSUserActivity userActivity) =>
        userActivity?.WebPageUrl is { } url && OpenUrl(url);

    public void ReceivedRemoteNotification(NSDictionary userInfo)
    {
        if (userInfo?["branch"] is { } link)
            OpenUrl(new NSUrl(link.ToString()));
    }

    void Deliver(Dictionary<string, string> data)
    {
        if (_callback is null)
        {
            _pending.Enqueue(data);
            return;
        }
        Log.Information("Branch: session data {@Data}", data);
        _callback.InitSessionComplete(new BranchUniversalObject(), new BranchLinkProperties(data));
    }
}

public interface IBranchBUOSessionInterface
{
    void InitSessionComplete(BranchUniversalObject buo, BranchLinkProperties blp);
    void SessionRequestError(BranchError error);
}

/// <summary>The content a link points at (the stand-in's links carry none).</summary>
public class BranchUniversalObject
{
}

public class BranchLinkProperties(Dictionary<string, string> controlParams)
{
    public Dictionary<string, string> ControlParams { get; } = controlParams;
}

public class BranchError(int code, string message)
{
    public int Code { get; } = code;
    public string Message { get; } = message;
}
