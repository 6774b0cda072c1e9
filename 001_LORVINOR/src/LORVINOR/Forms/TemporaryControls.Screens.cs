using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class TemporaryControlsViewModel : ViewModelBase
    {
        /// <summary>
        /// A debug page the picker offers, by its title.
        /// </summary>
        public record Screen(string Title, Func<Page> CreatePage);

        public List<Screen> Screens { get; } =
        [
            new("HTTP connection info", () => new Debug.HttpConnectionInfoPage()),
            new("Common CTA debug", () => new CommonCtaDebugPage()),
            new("Deep links test", () => new BradeNor.Debug.DeepLinks.DeepLinksTestPage("https://app.example.com/")),
            new("App config settings", () => new BradeNor.Debug.AppConfigSettings.Views.AppConfigSettingsPage()),
            new("Cache", () => new BradeNor.Debug.CacheDebug.CacheDebugPage()),
            new("Stripe debug", () => new BradeNor.Features.Debug.Stripe.Views.StripeDebugPage()),
            new("Common logs", () => new Debug.CommonLogsView()),
            new("Feature toggles", () => new BradeNor.Debug.FeatureToggles.FeatureTogglesPage()),
            new("Animations", () => new AnimationsTestPage()),
            new("Documents debug", () => new BradeNor.Features.Debug.DocumentsDebugPage()),
            new("Payment history generator", () => new BradeNor.Debug.PaymentHistoryGeneratorPage()),
            new("Proxy", () => new BradeNor.Debug.ProxyDebug.ProxyDebugPage()),
            new("Border benchmark", () => new BradeNor.Debug.Benchmarks.BorderBenchmarkPage()),
            new("Clip benchmark", () => new BradeNor.Debug.Benchmarks.ClipBenchmarkPage()),
        ];

        public ICommand MemoryReportCommand { get; } =
            new Command(async () => await Shell.Current.Navigation.PushAsync(new BradeNor.Debug.MemoryReport.MemoryReportDebugPage()));

        public ICommand SelectedScreenCommand { get; } =
            new Command<Screen>(async screen => await Shell.Current.Navigation.PushAsync(screen.CreatePage()));
    }
}
