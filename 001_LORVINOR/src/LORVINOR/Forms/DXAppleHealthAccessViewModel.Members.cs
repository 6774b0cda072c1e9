using LORVINOR.Core;

namespace LORVINOR.Forms;

public partial class DXAppleHealthAccessViewModel
{
    public DXAppleHealthAccessViewModel(IWearableSource wearable, TaskCompletionSource<bool> closeTask)
    {
        this.wearable = wearable;
        this.closeTask = closeTask;
        ShowPermissionsCommand = new Command(ShowPermissions);
    }

    /// <summary>
    /// Asks the health store for access: given, the source is connected; refused, the system's privacy
    /// settings open. The screen closes with the answer.
    /// </summary>
    private async void ShowPermissions()
    {
        var granted = await wearable.GetSourceState() == WearableSourceState.Ok;
        if (granted)
            wearable.ManualConnect();
        else
            wearable.OpenPrivacyScreen();
        await PopModalAsync(granted);
        closeTask.TrySetResult(granted);
    }
}
