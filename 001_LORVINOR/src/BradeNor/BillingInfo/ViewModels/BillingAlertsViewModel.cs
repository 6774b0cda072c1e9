/*
 * Holds the list of billing alerts and the index of the one on show. Next and previous commands
 * move the index and wrap around at either end. ResetAlerts replaces the list and refreshes the
 * derived counter and flags but leaves the index as it was. The first and last flags change only
 * when a command moves the selection.
 */
using System.Windows.Input;
using LORVINOR.Utilities;

namespace BradeNor.BillingInfo.ViewModels;

public class BillingAlertsViewModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
    private ICommand _nextAlertCommand;
    private ICommand _previousAlertCommand;
    private readonly SmartObservableCollection<BillingAlertItemViewModel> _alerts = new();
    private int _selectedAlertIndex;
    private bool _isFirstAlertSelecter;
    private bool _isLastAlertSelecter;

    /// <summary>
    /// Both commands are created on first read and reused after that.
    /// </summary>
    public ICommand NextAlertCommand => _nextAlertCommand ??= new Command(() => ChangeSelectedAlert(true));

    public ICommand PreviousAlertCommand => _previousAlertCommand ??= new Command(() => ChangeSelectedAlert(false));

    public SmartObservableCollection<BillingAlertItemViewModel> Alerts => _alerts;

    /// <summary>
    /// With index 1 and three alerts this reads "Alert 2/3"; with no alerts it reads "Alert 0/0".
    /// </summary>
    public string AlertCounter => $"Alert {(IsAnyAlerts ? _selectedAlertIndex + 1 : 0)}/{_alerts.Count}";

    public bool IsMultipleAlerts => _alerts.Count > 1;

    public bool IsAnyAlerts => _alerts.Count > 0;

    public void ResetAlerts(IEnumerable<BillingAlertItemViewModel> alerts)
    {
        _alerts.Reset(alerts);
        OnPropertyChanged(nameof(AlertCounter));
        OnPropertyChanged(nameof(IsMultipleAlerts));
        OnPropertyChanged(nameof(IsAnyAlerts));
    }

    /// <summary>
    /// Set-only: it moves the index and refreshes the counter, but the first and last flags keep
    /// their old values.
    /// </summary>
    public int SelectedAlertIndex
    {
        set
        {
            _selectedAlertIndex = value;
            OnPropertyChanged(nameof(AlertCounter));
        }
    }

    public bool IsFirstAlertSelected
    {
        get => _isFirstAlertSelecter;
        private set => SetProperty(ref _isFirstAlertSelecter, value);
    }

    public bool IsLastAlertSelected
    {
        get => _isLastAlertSelecter;
        private set => SetProperty(ref _isLastAlertSelecter, value);
    }

    private void ChangeSelectedAlert(bool isForward)
    {
        // With three alerts, going forward from index 2 gives 3, which equals Count and wraps to
        // 0; going back from 0 gives -1, which wraps to 2.
        var nextIndex = _selectedAlertIndex + (isForward ? 1 : -1);
        if (nextIndex == _alerts.Count)
            nextIndex = 0;
        else if (nextIndex == -1)
            nextIndex = _alerts.Count - 1;

        _selectedAlertIndex = nextIndex;

        IsFirstAlertSelected = nextIndex == 0;
        IsLastAlertSelected = nextIndex == (_alerts.Count - 1);

        OnPropertyChanged(nameof(AlertCounter));
    }
}
