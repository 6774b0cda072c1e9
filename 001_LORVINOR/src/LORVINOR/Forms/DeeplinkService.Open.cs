using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms;

public partial class DeeplinkService : IDeeplinkService
{
    /// <summary>
    /// The system opens the link: an app link comes back to the app, a web address opens in the browser.
    /// </summary>
    public async Task OnDeeplinkOpen(string deeplink)
    {
        if (!string.IsNullOrEmpty(deeplink))
            await Launcher.Default.OpenAsync(new Uri(deeplink));
    }

    public Task OpenFromString(string url, bool fromTile = false) => OnDeeplinkOpen(url);

    public void OpenDXLogin() => _ = BradeNor.DependencyContainer.Resolve<LORVINOR.Core.IStateMachine>().NavigateToEmailAsync(true);
}
