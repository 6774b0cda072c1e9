using Microsoft.Extensions.DependencyInjection;

namespace BradeNor
{
    /// <summary>
    /// Resolves the app's services, and keeps the device's push token for them.
    /// </summary>
    public static class DependencyContainer
    {
        public static string FcmToken { get; private set; }

        public static T Resolve<T>() => IPlatformApplication.Current.Services.GetRequiredService<T>();

        public static void SetFcmToken(string fcmToken) => FcmToken = fcmToken;
    }
}
