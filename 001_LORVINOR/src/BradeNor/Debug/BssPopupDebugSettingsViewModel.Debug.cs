/*
 * Resolves its services from DependencyContainer, starts every collection and selection empty, and
 * wires the add, remove, clear and save commands to their handlers. The alerts offered are every
 * BillingAlert value except NoAlert, in declaration order. Selecting a remote setting adds its
 * name to BillingAlerts the first time and makes it the selected alert.
 */
using LORVINOR.Core;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.Debug;

public partial class BssPopupDebugSettingsViewModel
{
    public BssPopupDebugSettingsViewModel()
    {
        // Resolved once, at construction.
        _kvpStore = DependencyContainer.Resolve<IKVPStoreService>();
        _uiService = DependencyContainer.Resolve<INativeUIService>();
        _dialogService = DependencyContainer.Resolve<IDialogService>();
        // Enum.GetValues returns the values in the enum's declared order; NoAlert is left out.
        _displayOrder = Enum.GetValues<BillingAlert>().Where(alert => alert != BillingAlert.NoAlert).ToList();
        _settings = [];
        _histories = [];
        _selectedSettings = new();
        _selectedHistory = new();
        _billingAlerts = [];
        SelectRemoteSettingCommand = new Command<string>(name =>
        {
            // The name is added once; picking it again only selects it.
            if (!BillingAlerts.Contains(name))
                BillingAlerts.Add(name);
            SelectedAlertName = name;
        });
        AddRemoteSettingsCommand = new Command(AddRemoteSettings);
        AddHistoryCommand = new Command(AddHistoryItem);
        RemoveSettingsCommand = new Command(RemoveSettings);
        RemoveHistoryCommand = new Command(RemoveHistoryItem);
        SaveCommand = new Command(SaveAlerts);
        ClearSettingsCommand = new Command(ClearSettings);
        ClearHistoryCommand = new Command(ClearHistory);
    }

    /// <summary>
    /// The billing alerts the page offers, by name; a picked one joins the page's alerts.
    /// </summary>
    public List<string> AlertNames => _displayOrder.Select(alert => alert.AlertName).ToList();
}
