using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Settings.Views;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

/// <summary>
/// One wearable source's switch: its source, the dialogs it asks with, and whom it tells when it is set.
/// </summary>
public partial class WearableViewModel
{
    private const string _appleHealthPath = "settings_apple_health";

    public WearableViewModel(IWearableSource source, IDialogService dialogService, Action<WearableViewModel> onSetAvailable)
    {
        _source = source;
        _dialogService = dialogService;
        _onSetAvailable = onSetAvailable;
        SubscribeAppleHealthStateChanged();
    }

    /// <summary>
    /// Whether the member has the source turned on.
    /// </summary>
    public bool Enable => _source.IsEnabled;

    /// <summary>
    /// How the source's data is read; none while it is off.
    /// </summary>
    public string CurrentSyncMethod { get; set; }

    /// <summary>
    /// The member turning the switch off disconnects the source.
    /// </summary>
    public override bool IsToggled
    {
        get => base.IsToggled;
        set
        {
            if (!value && IsChecked)
                _ = _source.DisconnectWearableSource(DisableWearableSource.None);
            base.IsToggled = value;
        }
    }

    public new Task Initialize()
    {
        IsChecked = _source.IsEnabled;
        return Task.CompletedTask;
    }

    private string GetName() => _source.NameKey.ToString();

    private string GetHint() => null;

    private string GetAutomationId() => _source.NameKey.ToString();

    /// <summary>
    /// The health access screen, which answers whether the member gave access; the switch checks the
    /// source's access again when the member comes back.
    /// </summary>
    private void openPrivacyScreen()
    {
        _accessScreenOpenFlag = true;
        _ = PushAsync(new DXAppleHealthAccessPage { BindingContext = new DXAppleHealthAccessViewModel(_source, _taskAccessScreen) });
    }
}
