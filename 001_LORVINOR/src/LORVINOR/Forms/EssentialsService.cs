/*
 * Exposes MAUI app, version-tracking, connectivity and device information, main-thread dispatch,
 * and launchers for WhatsApp and a phone popup. Each property reads the platform value when
 * accessed rather than storing it.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Views;
using LORVINOR.Core;
using BradeNor;
using MauiDeviceInfo = Microsoft.Maui.Devices.DeviceInfo;

namespace LORVINOR.Forms;

public partial class EssentialsService : IEssentialsService
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void BeginInvokeOnMainThread(Action action)
    {
        MainThread.BeginInvokeOnMainThread(action);
    }

    public string AppVersionString
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => AppInfo.Current.VersionString;
    }

    public string BuildString
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => AppInfo.Current.BuildString;
    }

    public async Task<bool> OpenWhatsAppUrl()
    {
        AppLogger.Debug("Attempting to open Whatsapp");
        // The URI is the WhatsApp profile prefix from AppConstants followed by the phone constant.
        Uri whatsAppUri = new Uri($"{AppConstants.WhatsAppProfileUrl}{AppConstants.ProfessionalCleanersPhone}");

        // The launcher's answer is returned as is. Only success is logged.
        bool launchedWhatsApp = await Launcher.Default.OpenAsync(whatsAppUri);
        if (launchedWhatsApp)
        {
            AppLogger.Debug("Opened Whatsapp Successfully");
        }

        return launchedWhatsApp;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenPhoneDialer(string phoneNumber)
    {
        AppLogger.Debug("Attempting to open dialer");
        PhonePopup dialPopup = new PhonePopup(phoneNumber);
        // Lets a tap outside the popup close it.
        dialPopup.CanBeDismissedByTappingOutsideOfPopup = true;

        // Showing the popup is queued on the main thread. Nothing is shown when there is no
        // current application or main page.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            Application.Current?.MainPage?.ShowPopup(dialPopup);
        });

        AppLogger.Debug("Opened dialer Successfully");
    }

    /// <summary>
    /// True on the very first launch, and also whenever the reward system reports zero current and
    /// zero redeemed offers, so it can stay true across many launches.
    /// </summary>
    public bool IsFirstLaunchEver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => VersionTracking.Default.IsFirstLaunchEver || UserHasNoPreviousInteractionWithRewardSystem();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    bool UserHasNoPreviousInteractionWithRewardSystem()
    {
        // The helper is resolved anew on every call.
        var rewardSystemHelper = DependencyContainer.Resolve<IRewardSystemHelper>();
        return  rewardSystemHelper.GetCurrentOffersCount() + rewardSystemHelper.GetRedeemedOffersCount() == 0;
    }

    public bool IsFirstLaunchForCurrentVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => VersionTracking.Default.IsFirstLaunchForCurrentVersion;
    }

    /// <summary>
    /// Only full Internet access counts; any other NetworkAccess value gives false.
    /// </summary>
    public bool HasNetworkAccess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Connectivity.NetworkAccess == NetworkAccess.Internet;
    }

    /// <summary>
    /// Builds a new CoreDeviceInfo on every read. The platform is stored both as text and as its
    /// value.
    /// </summary>
    public CoreDeviceInfo DeviceInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => new CoreDeviceInfo
        {
            Platform = MauiDeviceInfo.Current.Platform.ToString(),
            PlatformType = MauiDeviceInfo.Current.Platform,
            OperatingSystem = MauiDeviceInfo.Current.VersionString,
            Idiom = MauiDeviceInfo.Current.Idiom.ToString(),
            Manufacturer = MauiDeviceInfo.Current.Manufacturer,
            Model = MauiDeviceInfo.Current.Model
        };
    }

    public bool IsMainThread
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => MainThread.IsMainThread;
    }
}
