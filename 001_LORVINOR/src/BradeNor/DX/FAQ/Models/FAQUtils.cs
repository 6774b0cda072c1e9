/*
 * Static class that holds the feature availability, device, auth and localization services as
 * private get-only static properties.
 */
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.FAQ.Models;

public static class FAQUtils
{
    private static IFeatureAvailability FeatureAvailability { get; }

    private static IDeviceService DeviceService { get; }

    private static IAuthService AuthService { get; }

    private static ILocalizationResourceManager LocalizationResourceManager { get; }
}
