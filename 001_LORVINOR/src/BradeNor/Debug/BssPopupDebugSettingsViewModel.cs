/*
 * Backs a debug page for editing per-alert popup display settings and display histories kept in a
 * key-value store. ReloadLists reads both lists from the store on every page appearance, and the
 * alert-name list shown to the user is rebuilt from the names found in either list. Picking a name
 * copies the matching entries into SelectedSettings and SelectedHistory. The write-only field
 * properties then replace those selections with new objects that differ in one value, so the lists
 * are untouched until an add or a save. Add and remove change only the in-memory lists, while
 * SaveAlerts merges the current selections and writes both lists back to the store.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces.Cache;
using LORVINOR.Core.RemoteSettings;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Utilities;
using BradeNor.Features.BillingInfo.Models;

namespace BradeNor.Debug;

public partial class BssPopupDebugSettingsViewModel : ViewModelBase
{
    /// <summary>
    /// nameof makes the value the constant's own name; SaveAlerts writes the settings list under it
    /// only after a confirmed remote override.
    /// </summary>
    public const string BssRemoteSettingsOverrideDebugKey = nameof(BssRemoteSettingsOverrideDebugKey);

    private readonly IKVPStoreService _kvpStore;
    private readonly INativeUIService _uiService;
    private readonly IDialogService _dialogService;

    private List<AlertDisplaySettings> _settings;
    private List<AlertDisplayHistory> _histories;
    private readonly List<BillingAlert> _displayOrder;
    /// <summary>
    /// Set only by a confirmed AddRemoteSettings and reset on every page appearance, so an override
    /// is written to the store only if it is saved during the same visit.
    /// </summary>
    private bool _isRemoteSettingsChanged;
    private SmartObservableCollection<string> _billingAlerts;
    private string _selectedAlertName;
    private AlertDisplayHistory _selectedHistory;
    private AlertDisplaySettings _selectedSettings;
    private bool _isRemoteSettingsOverriden;

    /// <summary>
    /// Recomputed from the history count on each read, so code that changes _histories must raise a
    /// change for this name.
    /// </summary>
    public string DisplayHistoryTitle => $"Display History [{StringHelper.PluralizeSimple(_histories.Count, "piece")}]:";

    public string RemoteSettingsTitle =>
        $"BSS remote settings [{(IsRemoteSettingsOverriden ? "Overriden" : "Not overriden")}]:";

    /// <summary>
    /// True when the selection matches a model with a null name, both dates at DateTime.MinValue
    /// and a zero count; SelectedHistory must be non-null when this is read.
    /// </summary>
    public bool IsSelectedHistoryEmpty =>
        SelectedHistory.AlertName == null &&
        SelectedHistory.DisplayedFirstTime == DateTime.MinValue &&
        SelectedHistory.DisplayedLastTime == DateTime.MinValue &&
        SelectedHistory.TimesDisplayed == 0;

    /// <summary>
    /// The same check for settings: a null name and all three limits at zero count as empty, which
    /// lets AddSettings and SaveAlerts skip placeholder selections.
    /// </summary>
    public bool IsSelectedSettingsEmpty =>
        SelectedSettings.AlertName == null &&
        SelectedSettings.DaysBetweenDisplays == 0 &&
        SelectedSettings.DisplayLimit == 0 &&
        SelectedSettings.MaxLifetimeDays == 0;


    public SmartObservableCollection<string> BillingAlerts
    {
        get => _billingAlerts;
        set
        {
            _billingAlerts = value;
            OnPropertyChanged(nameof(BillingAlerts));
        }
    }

    public string SelectedAlertName
    {
        get => _selectedAlertName;
        set
        {
            _selectedAlertName = value;
            OnPropertyChanged(nameof(SelectedAlertName));
            // If no entry carries the new name, the previous selection stays in place rather than
            // being cleared. For example, picking a name that has a history but no settings keeps
            // the earlier alert's settings selected.
            if (_settings.Any(aSettings => aSettings.AlertName == SelectedAlertName))
            {
                // SelectedSettings now refers to the very object held in _settings; the field
                // setters replace it rather than mutate it, so the list keeps its values.
                SelectedSettings = _settings.First(aSettings => aSettings.AlertName == SelectedAlertName);
                OnPropertyChanged(nameof(IsSelectedSettingsEmpty));
            }

            if (_histories.Any(history => history.AlertName == SelectedAlertName))
            {
                SelectedHistory = _histories.First(history => history.AlertName == SelectedAlertName);
                OnPropertyChanged(nameof(IsSelectedHistoryEmpty));
            }

            // Raised again unconditionally so bindings refresh even when neither list had a match.
            OnPropertyChanged(nameof(IsSelectedHistoryEmpty));
            OnPropertyChanged(nameof(IsSelectedSettingsEmpty));
        }
    }

    public AlertDisplayHistory SelectedHistory
    {
        get => _selectedHistory;
        set
        {
            _selectedHistory = value;
            OnPropertyChanged(nameof(SelectedHistory));
        }
    }

    public AlertDisplaySettings SelectedSettings
    {
        get => _selectedSettings;
        set
        {
            _selectedSettings = value;
            OnPropertyChanged(nameof(SelectedSettings));
        }
    }

    /// <summary>
    /// Write-only: each field property routes to a Set method that builds a fresh model from the
    /// current selection with one value swapped.
    /// </summary>
    public DateTime DisplayedFirstTime
    {
        set { SetDisplayedFirstTime(value); }
    }

    public DateTime DisplayedLastTime
    {
        set { SetDisplayedLastTime(value); }
    }

    public int TimesDisplayed
    {
        set { SetTimesDisplayed(value); }
    }

    public int DisplayLimit
    {
        set { SetDisplayLimit(value); }
    }

    public int DaysBetweenDisplays
    {
        set { SetDaysBetweenDisplays(value); }
    }

    public int MaxLifetimeDays
    {
        set { SetMaxLifetimeDays(value); }
    }

    public bool IsRemoteSettingsOverriden
    {
        get => _isRemoteSettingsOverriden;
        set
        {
            _isRemoteSettingsOverriden = value;
            OnPropertyChanged(nameof(IsRemoteSettingsOverriden));
            OnPropertyChanged(nameof(RemoteSettingsTitle));
        }
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
        _isRemoteSettingsChanged = false;
        ReloadLists();
    }

    public ICommand SelectRemoteSettingCommand { get; private set; }
    public ICommand AddRemoteSettingsCommand { get; private set; }
    public ICommand AddHistoryCommand { get; private set; }
    public ICommand RemoveSettingsCommand { get; private set; }
    public ICommand RemoveHistoryCommand { get; private set; }
    public ICommand SaveCommand { get; private set; }
    public ICommand ClearSettingsCommand { get; private set; }
    public ICommand ClearHistoryCommand { get; private set; }

    private void SetDisplayedFirstTime(DateTime value)
    {
        // A new object is built instead of editing SelectedHistory in place, because
        // SelectedHistory may be the same instance held in _histories; the name always comes from
        // SelectedAlertName.
        var aHistory = new AlertDisplayHistory()
        {
            AlertName = SelectedAlertName,
            DisplayedFirstTime = value,
            DisplayedLastTime = SelectedHistory.DisplayedLastTime,
            TimesDisplayed = SelectedHistory.TimesDisplayed,
        };

        SelectedHistory = aHistory;
    }

    private void SetDisplayedLastTime(DateTime value)
    {
        var aHistory = new AlertDisplayHistory()
        {
            AlertName = SelectedAlertName,
            DisplayedFirstTime = SelectedHistory.DisplayedFirstTime,
            DisplayedLastTime = value,
            TimesDisplayed = SelectedHistory.TimesDisplayed,
        };

        SelectedHistory = aHistory;
    }

    private void SetTimesDisplayed(int value)
    {
        var aHistory = new AlertDisplayHistory()
        {
            AlertName = SelectedAlertName,
            DisplayedFirstTime = SelectedHistory.DisplayedFirstTime,
            DisplayedLastTime = SelectedHistory.DisplayedLastTime,
            TimesDisplayed = value,
        };

        SelectedHistory = aHistory;
    }

    /// <summary>
    /// Settings counterpart of the history setters: it copies the other two limits from
    /// SelectedSettings, so SelectedSettings must be non-null.
    /// </summary>
    private void SetDisplayLimit(int value)
    {
        var aSettings = new AlertDisplaySettings()
        {
            AlertName = SelectedAlertName,
            DisplayLimit = value,
            DaysBetweenDisplays = SelectedSettings.DaysBetweenDisplays,
            MaxLifetimeDays = SelectedSettings.MaxLifetimeDays
        };

        SelectedSettings = aSettings;
    }

    private void SetDaysBetweenDisplays(int value)
    {
        var aSettings = new AlertDisplaySettings()
        {
            AlertName = SelectedAlertName,
            DisplayLimit = SelectedSettings.DisplayLimit,
            DaysBetweenDisplays = value,
            MaxLifetimeDays = SelectedSettings.MaxLifetimeDays
        };

        SelectedSettings = aSettings;
    }

    private void SetMaxLifetimeDays(int value)
    {
        var aSettings = new AlertDisplaySettings()
        {
            AlertName = SelectedAlertName,
            DisplayLimit = SelectedSettings.DisplayLimit,
            DaysBetweenDisplays = SelectedSettings.DaysBetweenDisplays,
            MaxLifetimeDays = value
        };

        SelectedSettings = aSettings;
    }

    /// <summary>
    /// Resets the selection and rebuilds BillingAlerts from whatever remains in both lists; setting
    /// SelectedAlertName to null goes through its setter, which searches both lists for a null
    /// name.
    /// </summary>
    private void ClearHistory()
    {
        _histories.Clear();
        SelectedAlertName = null;
        SelectedHistory = new AlertDisplayHistory();
        BillingAlerts = new SmartObservableCollection<string>();
        FillAlertTypes(BillingAlerts);
        OnPropertyChanged(nameof(DisplayHistoryTitle));
        OnPropertyChanged(nameof(IsSelectedHistoryEmpty));
    }

    /// <summary>
    /// Unlike ClearHistory, it raises no DisplayHistoryTitle change, since the history count is
    /// unaffected.
    /// </summary>
    private void ClearSettings()
    {
        _settings.Clear();
        SelectedAlertName = null;
        SelectedSettings = new AlertDisplaySettings();
        BillingAlerts = new SmartObservableCollection<string>();
        FillAlertTypes(BillingAlerts);
        OnPropertyChanged(nameof(IsSelectedSettingsEmpty));
    }

    /// <summary>
    /// Insert-only: if the selected name already has a history the call does nothing, and unlike
    /// AddSettings there is no emptiness check.
    /// </summary>
    private void AddHistoryItem()
    {
        if (_histories.Any(history => history.AlertName == SelectedAlertName))
        {
            return;
        }

        // Appended in memory only; nothing reaches the store until SaveAlerts.
        _histories.Add(SelectedHistory);
        // Entries are ordered by their position in _displayOrder, highest index first, and a name
        // not found gets -1 and sorts last. Example: with an order of A, B, C, histories sort as
        // C, B, A, then any unknown names.
        _histories = _histories.Distinct().OrderByDescending(history =>
            _displayOrder.FindIndex(alert =>
                alert.AlertName.ToString() == history.AlertName)).ToList();

        ClearHistory();
        OnPropertyChanged(nameof(IsSelectedHistoryEmpty));
    }

    private void RemoveHistoryItem()
    {
        // Removes every entry with the selected name, so duplicates go as well.
        _histories.RemoveAll(history => history.AlertName == SelectedAlertName);
        ClearHistory();
        OnPropertyChanged(nameof(IsSelectedHistoryEmpty));
    }

    private void AddSettings()
    {
        // Skipped when the selection is a blank placeholder or when the name already has settings.
        if (IsSelectedSettingsEmpty ||
            _settings.Any(aSettings => aSettings.AlertName == SelectedAlertName))
        {
            return;
        }

        _settings.Add(SelectedSettings);
        _settings = _settings.Distinct().OrderByDescending(setting =>
            _displayOrder.FindIndex(alert =>
                alert.AlertName.ToString() == setting.AlertName)).ToList();

        OnPropertyChanged(nameof(IsSelectedSettingsEmpty));
        ClearSettings();
    }

    private void RemoveSettings()
    {
        _settings.RemoveAll(aSetting => aSetting.AlertName == SelectedAlertName);
        ClearSettings();
        OnPropertyChanged(nameof(IsSelectedSettingsEmpty));
    }

    /// <summary>
    /// Asks for confirmation first, and any result other than Ok leaves everything unchanged.
    /// </summary>
    private async void AddRemoteSettings()
    {
        var result = await _dialogService.ShowDialog(
            "Warning",
            "You are about to override remote billing popup settings locally. This action has no return. Continue?",
            "Override",
            "Cancel");
        if (result != DialogResult.Ok)
        {
            return;
        }
        // Parsed remote settings and histories are appended without checking for names already
        // present.
        foreach (var model in BillingAlertSettingsParser.Default.GetAlertSettings())
        {
            _settings.Add(model);
        }

        foreach (var model in BillingAlertSettingsParser.Default.GetDisplayHistories())
        {
            _histories.Add(model);
        }

        SelectedAlertName = null;
        SelectedHistory = new AlertDisplayHistory();
        SelectedSettings = new AlertDisplaySettings();
        // Makes the next SaveAlerts also write the settings under the override key.
        _isRemoteSettingsChanged = true;

        IsRemoteSettingsOverriden = true;
        // Re-reads both lists from the store and rebuilds the name list.
        ReloadLists();
    }

    /// <summary>
    /// A missing store value yields an empty list, so later code can assume both lists are
    /// non-null.
    /// </summary>
    private void ReloadLists()
    {
        _settings = _kvpStore.GetValue<List<AlertDisplaySettings>>(BillingAlert.AlertDisplaySettings) ??
                    new List<AlertDisplaySettings>();

        // Distinct with no comparer relies on the model type's own equality; sorting follows the
        // same _displayOrder rule as the add methods, highest index first.
        _settings = _settings.Distinct().OrderByDescending(setting =>
            _displayOrder.FindIndex(alert =>
                alert.ToString() == setting.AlertName)).ToList();

        _histories = _kvpStore.GetValue<List<AlertDisplayHistory>>(BillingAlert.AlertDisplayHistory) ??
                     new List<AlertDisplayHistory>();
        _histories = _histories.Distinct().OrderByDescending(setting =>
            _displayOrder.FindIndex(alert =>
                alert.ToString() == setting.AlertName)).ToList();

        // A fresh collection replaces the old one, so the BillingAlerts setter raises a change for
        // the whole list.
        BillingAlerts = new SmartObservableCollection<string>();
        BillingAlerts.Clear();
        FillAlertTypes(BillingAlerts);
        OnPropertyChanged(nameof(DisplayHistoryTitle));
    }

    /// <summary>
    /// Continues only if BillingAlerts holds at least one name with no history and at least one
    /// name with no settings. Example: if every listed name already has settings, the second Any is
    /// false, and nothing is saved or shown.
    /// </summary>
    private async void SaveAlerts()
    {
        if (!BillingAlerts.Any(alert => _histories.All(history => history.AlertName != alert)) ||
            !BillingAlerts.Any(alert => _settings.All(settings => settings.AlertName != alert)))
        {
            return;
        }

        if (!IsSelectedHistoryEmpty)
        {
            // The selection is appended last, and Distinct keeps the first of any items its
            // comparer treats as equal, so an equal entry already in the list wins over the
            // appended copy.
            _histories.Add(SelectedHistory);

            _histories = _histories.
                Distinct(new AlertDisplayHistoryEqualityComparer()).
                OrderByDescending(history => _displayOrder.FindIndex(
                    alert => alert.ToString() == history.AlertName)).
                ToList();

            _kvpStore.SetValue(BillingAlert.AlertDisplayHistory, _histories);
        }

        if (!IsSelectedSettingsEmpty)
        {
            _settings.Add(SelectedSettings);

            _settings = _settings.
                Distinct(new AlertDisplaySettingsEqualityComparer()).
                OrderByDescending(setting => _displayOrder.FindIndex(
                    alert => alert.ToString() == setting.AlertName)).
                ToList();

            _kvpStore.SetValue(BillingAlert.AlertDisplaySettings, _settings);
        }

        // Written under the override key whenever a confirmed override happened this visit,
        // whether or not a settings selection was merged above.
        if (_isRemoteSettingsChanged)
        {
            _kvpStore.SetValue(BssRemoteSettingsOverrideDebugKey, _settings);
        }

        // The dialog cannot be dismissed, so the user must answer; only Ok pops the page.
        var result = await _dialogService.ShowDialog(
            "Success",
            "Your changes were saved, do you want to go back?",
            "Yes",
            "No",
            isDialogCancelable: false);
        if (result == DialogResult.Ok)
        {
            await _uiService.PopPage();
        }
    }

    /// <summary>
    /// Appends each name not already in names, settings first and then histories, in list order.
    /// Example: settings A, B and histories B, C give A, B, C. A null list is replaced with an
    /// empty one instead of being read.
    /// </summary>
    private void FillAlertTypes(SmartObservableCollection<string> names)
    {
        if (_settings != null)
        {
            foreach (var setting in _settings)
            {
                if (names.Contains(setting.AlertName))
                {
                    continue;
                }

                names.Add(setting.AlertName);
            }
        }
        else
        {
            _settings = new List<AlertDisplaySettings>();
        }

        if (_histories != null)
        {
            foreach (var setting in _histories)
            {
                if (names.Contains(setting.AlertName))
                {
                    continue;
                }

                names.Add(setting.AlertName);
            }
        }
        else
        {
            _histories = new List<AlertDisplayHistory>();
        }
    }
}
