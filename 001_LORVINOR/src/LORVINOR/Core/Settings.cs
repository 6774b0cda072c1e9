using System.Reflection;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's build settings: the MAUI builder while the app is built, the registrations made on it,
    /// and whether this is an internal build.
    /// </summary>
    public static class Settings
    {
        const string AppSettingsFile = "appsettings.json";

        public static MauiAppBuilder Builder { get; set; }

        /// <summary>
        /// Internal builds offer the debug pages; the IsInternalBuild setting of appsettings.json says which this is.
        /// </summary>
        public static bool IsInternalBuild { get; private set; }

        /// <summary>
        /// Adds the app's settings and services to the builder, after MauiProgram's own registrations.
        /// </summary>
        public static void OnBuilding()
        {
            using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"LORVINOR.{AppSettingsFile}");
            Builder.Configuration.AddJsonStream(stream);
            Builder.Configuration.AddEnvironmentVariables("LORVINOR_");
            IsInternalBuild = Builder.Configuration.GetValue<bool>(nameof(IsInternalBuild));

            Builder.Services
                .AddSingleton<IStateMachine>(StateMachine.Instance)
                .AddSingleton<IAppAuthentication, AppAuthentication>()
                .AddSingleton<IAppBadgeService, LORVINOR.iOS.Services.Notifications.AppBadgeService>()
                .AddSingleton<ApiClient>()
                .AddSingleton<ISecureStore, XESecureStore>()
                .AddSingleton<IUserManager, UserManager>()
                .AddSingleton<IPFX, PFX>()
                .AddSingleton<BradeNor.ICommonServices, BradeNor.Services.CommonServices>()
                .AddSingleton<LORVINOR.iOS.Services.BranchIOService>()
                .AddSingleton(LORVINOR.iOS.Utils.InterfaceOrientationHelper.Instance);
        }

        public static void Log(string message) => Serilog.Log.Error(message);
    }
}
