// Stand-in for the marketing cloud's Xamarin library: its messenger (the device's push token and the push
// payloads it is handed) and its logic center (the SDK, which can be shut down, and the object its inbox
// notifications come from). Nothing is sent anywhere: the messenger keeps what it is given and logs it.
using Foundation;
using Serilog;

namespace Mobile_SDK_Xamarin.Library;

public interface IMessenger
{
}

public static class MarketingCloud
{
    public static IMessenger MessengerInstance { get; } = new MarketingCloudMessenger();
}

public class MarketingCloudMessenger : IMessenger
{
    readonly List<NSDictionary> _pushData = new();

    /// <summary>The device's push token, as hex; null until registered.</summary>
    public string PushToken { get; private set; }

    public IReadOnlyList<NSDictionary> PushData
    {
        get { lock (_pushData) return _pushData.ToList(); }
    }

    public Task RegisterPushTokenAsync(string token)
    {
        PushToken = token;
        Log.Information("Marketing cloud: push token registered");
        return Task.CompletedTask;
    }

    public Task HandlePushDataAsync(NSDictionary userInfo)
    {
        lock (_pushData)
            _pushData.Add(userInfo);
        Log.Information("Marketing cloud: push data handled");
        return Task.CompletedTask;
    }
}

public static class MCLogicCenter
{
    public static MCSdk Sdk { get; } = new();

    public static MCSdkStatus SdkStatus { get; } = new();
}

public class MCSdk
{
    /// <summary>How many times the SDK was shut down.</summary>
    public int Shutdowns { get; private set; }

    public void Shutdown()
    {
        Shutdowns++;
        Log.Information("Marketing cloud: SDK shut down");
    }
}

public class MCSdkStatus
{
    readonly NSString _inbox = new("MCInbox");

    /// <summary>The object the SDK's inbox notifications come from.</summary>
    public NSObject Inbox() => _inbox;
}
