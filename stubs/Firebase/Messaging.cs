// Stand-in for Firebase Cloud Messaging: keeps the device's APNs token and hands out an FCM
// registration token derived from it (the same APNs token always gives the same FCM token).
using System.Security.Cryptography;
using Foundation;
using Serilog;

namespace Firebase.CloudMessaging;

public class Messaging
{
    public static Messaging SharedInstance { get; } = new();

    NSData _apnsToken;

    public NSData ApnsToken
    {
        get => _apnsToken;
        set
        {
            _apnsToken = value;
            FcmToken = value is null ? null : Convert.ToHexString(SHA256.HashData(value.ToArray())).ToLowerInvariant();
            Log.Information("Firebase Messaging: APNs token set, FCM token {FcmToken}", FcmToken);
        }
    }

    /// <summary>The registration token, once an APNs token is known; null before.</summary>
    public string FcmToken { get; private set; }
}
