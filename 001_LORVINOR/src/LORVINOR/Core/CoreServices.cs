using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The services that the app's core reaches without injection.
    /// </summary>
    public static class CoreServices
    {
        public static IntentManager IntentManager { get; } = new();

        public static UserPropertiesService Analytics { get; } = new();

        public static LORVINOR.Core.Purchase.PurchaseFlow PurchaseFlow { get; } = new();

        public static FlowDialogService DialogService { get; } = new();

        public static ILocalizationResourceManager LocalizationResourceManager => BradeNor.Resources.LocalizationResourceManager.Instance;

        const string HasDigitalMembershipKey = "persisted_has_dm";

        /// <summary>
        /// Keeps on the device that the member holds the digital membership, for its content offline.
        /// </summary>
        public static Task InitiateDigitalMembership()
        {
            Preferences.Set(HasDigitalMembershipKey, true);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// An alert of a flow: its title, message and the button that goes on.
    /// </summary>
    public class FlowAlertDTO
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string PrimaryActionButtonTitle { get; set; }
        public System.Windows.Input.ICommand PrimaryActionButtonCommand { get; set; }
    }

    /// <summary>
    /// Shows a flow's alert; its button runs its command.
    /// </summary>
    public class FlowDialogService
    {
        public async Task ShowFlowAlertAsync(FlowAlertDTO alert)
        {
            var result = await BradeNor.DependencyContainer.Resolve<BradeNor.IDialogService>().ShowAlert(alert.Title, alert.Message, alert.PrimaryActionButtonTitle);
            if (result == DialogResult.Affirmative && alert.PrimaryActionButtonCommand?.CanExecute(null) == true)
                alert.PrimaryActionButtonCommand.Execute(null);
        }

        public Task HideFlowAlertAsync() => BradeNor.DependencyContainer.Resolve<BradeNor.IDialogService>().CloseTopBottomPopup();
    }

    /// <summary>
    /// Refreshes the app's content from the backend when the copy it keeps is a day old.
    /// </summary>
    public static class TridionContentHydrator
    {
        const string RefreshedKey = "content_refreshed_at";

        public static async Task RefreshContentAsNeeded()
        {
            if (DateTime.UtcNow - Preferences.Get(RefreshedKey, DateTime.MinValue) < TimeSpan.FromDays(1))
                return;
            Preferences.Set(RefreshedKey, DateTime.UtcNow);
            await BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().FetchFeaturesAsync();
        }
    }

    /// <summary>
    /// Takes the app to what a link asks for. Links that arrive before the app's handler is set wait, in order, until
    /// the window shows the home.
    /// </summary>
    public class IntentManager
    {
        Func<IReadOnlyDictionary<string, string>, Task> _handler;
        readonly List<IReadOnlyDictionary<string, string>> _pending = [];

        /// <summary>
        /// Takes the app to the path of one of its links.
        /// </summary>
        public void NavigateTo(string path) => NavigateTo(new Dictionary<string, string> { ["path"] = path });

        public void NavigateTo(Dictionary<string, string> parameters)
        {
            if (_handler is null)
                _pending.Add(parameters);
            else
                _ = _handler(parameters);
        }

        /// <summary>
        /// Sets what handles links.
        /// </summary>
        public void SetHandler(Func<IReadOnlyDictionary<string, string>, Task> handler) => _handler = handler;

        /// <summary>
        /// Hands the handler the links that waited for it, in the order they came.
        /// </summary>
        public void HandOverPending()
        {
            foreach (var pending in _pending)
                _ = _handler(pending);
            _pending.Clear();
        }
    }

    /// <summary>
    /// The analytics properties kept for the member.
    /// </summary>
    public class UserPropertiesService
    {
        readonly Dictionary<string, string> _properties = new();

        public IReadOnlyDictionary<string, string> Properties => _properties;

        public void SetUserProperty(string name, string value) => _properties[name] = value;

        public void SyncInstanceId() => Log.Information("Analytics user properties: {@Properties}", _properties);

        /// <summary>
        /// Reports an error about what the app was handed.
        /// </summary>
        public Task TrackError(string value, Exception exception, LORVINOR.Models.ErrorOptions options)
        {
            Log.Error(exception, "Analytics error {Id} for {Value}", options?.Id, value);
            return Task.CompletedTask;
        }
    }
}
