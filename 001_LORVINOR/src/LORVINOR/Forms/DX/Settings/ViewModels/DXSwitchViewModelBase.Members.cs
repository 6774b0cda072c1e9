namespace LORVINOR.Forms.DX.Settings.ViewModels;

public abstract partial class DXSwitchViewModelBase
{
    private bool _isChecked;
    private bool _isSwitchEnabled = true;

    /// <summary>
    /// Whether the switch shows on.
    /// </summary>
    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            Set(ref _isChecked, value);
            // Told even when it stays the same: the member's tap may have turned the switch the other way.
            OnPropertyChanged(nameof(IsToggled));
        }
    }

    /// <summary>
    /// The switch: it shows whether it is checked, and the member's tap, turning it from that, sets whether
    /// it is available (the binding hands back what it shows, which is no tap).
    /// </summary>
    public virtual bool IsToggled
    {
        get => IsChecked;
        set
        {
            if (value != IsChecked)
                IsAvailable = value;
        }
    }

    /// <summary>
    /// Whether the member can tap the switch; off while its state is checked.
    /// </summary>
    public bool IsSwitchEnabled
    {
        get => _isSwitchEnabled;
        private set => Set(ref _isSwitchEnabled, value);
    }

    protected Task SetEnabledState(bool enabled) =>
        MainThread.InvokeOnMainThreadAsync(() => IsSwitchEnabled = enabled);

    private void BasePageAppearing() => base.PageAppearing();

    private void BasePageDisappearing() => base.PageDisappearing();
}
