namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

/// <summary>
/// What the home's tiles read of the device the app runs on.
/// </summary>
public static class Device
{
    /// <summary>
    /// Whether the app is the iOS one, whose inbox is kept on the device.
    /// </summary>
    public static bool IsISA => DeviceInfo.Current.Platform == DevicePlatform.iOS;
}
