/*
 * Builds the list of debug pages the view model offers. Each Screen pairs a title with one of the
 * view model's commands and an optional parameter, and SelectedScreenCommand runs the chosen
 * screen's command with that parameter.
 */
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class TemporaryControlsViewModel : ViewModelBase
    {
        /// <summary>
        /// A debug page the picker offers, by its title, and the hub's command that opens it.
        /// </summary>
        public record Screen(string Title, ICommand Command, object Parameter = null);

        List<Screen> _screens;

        /// <summary>
        /// The list is built on first read and then kept, so every command property is read at that
        /// moment. The deep links entry alone passes a parameter, a base address. The common logs
        /// entry alone carries its own command, which pushes the logs view.
        /// </summary>
        public List<Screen> Screens => _screens ??=
        [
            new("HTTP connection info", ConnectionInfoCommand),
            new("Common CTA debug", OpenCtaDebugCommand),
            new("Deep links test", DeepLinksTestCommand, "https://app.example.com/"),
            new("App config settings", AppConfigSettingsCommand),
            new("Cache", CacheDebugCommand),
            new("Stripe debug", StripeCommand),
            new("Common logs", new Command(async () => await Shell.Current.Navigation.PushAsync(new Debug.CommonLogsView()))),
            new("Logs", OpenLogsCommand),
            new("Feature toggles", ShowFeatureTogglesPageCommand),
            new("Animations", OpenAnimationsPageCommand),
            new("Documents debug", DocumentsDebugSettingsCommand),
            new("Payment history generator", PaymentHistoryGeneratorCommand),
            new("Proxy", ProxyDebugCommand),
            new("Border benchmark", BorderBenchmarkCommand),
            new("Clip benchmark", ClipBenchmarkCommand),
            new("In-club join indicator", InClubJoinIndicatorDebugCommand),
            new("Keytag debug", ShowKeytagDebugPageCommand),
            new("Inbox messages debug", InboxMessagesDebugSettingsCommand),
            new("Image resizing test", ImageResizingTestCommand),
            new("Check-ins debug", CheckInsDebugSettingsCommand),
            new("Location debug", LocationDebugPageCommand),
            new("Update personal information", OpenPersonalInfoPageCommand),
            new("Web join flow", WebJoinFlowHtmlCommand),
            new("Program details", ShowProgramDetailsCommand),
            new("Page result", PageResultCommand),
            new("BSS popup settings", BssPopupSettingsCommand),
            new("BSS error codes mapping", BssErrorCodesMappingCommand),
        ];

        /// <summary>
        /// Resolved from the container on every read, not kept.
        /// </summary>
        BradeNor.IDialogService DialogService => BradeNor.DependencyContainer.Resolve<BradeNor.IDialogService>();

        /// <summary>
        /// Calls the chosen command's Execute directly, without asking its CanExecute first.
        /// </summary>
        public ICommand SelectedScreenCommand { get; } = new Command<Screen>(screen => screen.Command.Execute(screen.Parameter));
    }
}
