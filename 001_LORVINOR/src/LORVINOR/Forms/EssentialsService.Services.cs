using LORVINOR.Core;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

public partial class EssentialsService
{
    public Task ExecuteWithServices(Func<EssentialServices, Task> action) =>
        MainThread.InvokeOnMainThreadAsync(() => action(new EssentialServices()));
}

public static partial class AppConstants
{
    /// <summary>
    /// The WhatsApp address of a phone number, which follows it.
    /// </summary>
    public const string WhatsAppProfileUrl = "https://wa.me/";

    /// <summary>
    /// The number members reach the clubs' support at (the ContactPhoneNumber setting), its digits only.
    /// </summary>
    public static string ProfessionalCleanersPhone =>
        new((PFConfigurationManager.GetAppSetting("ContactPhoneNumber") ?? string.Empty).Where(char.IsDigit).ToArray());
}

/// <summary>
/// Offers to call a phone number.
/// </summary>
public class PhonePopup : CommunityToolkit.Maui.Views.Popup
{
    public PhonePopup(string phoneNumber)
    {
        var call = new Button { Text = phoneNumber };
        call.Clicked += async (_, _) =>
        {
            await CloseAsync();
            await Launcher.Default.OpenAsync(new Uri($"tel:{phoneNumber}"));
        };
        Content = call;
    }
}
