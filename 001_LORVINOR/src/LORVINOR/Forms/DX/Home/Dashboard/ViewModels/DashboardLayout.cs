using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// What the dashboard's sections read: the member's home screen as the backend sent it.
    /// </summary>
    public class PageData
    {
        public PFXServicesResponse<BffHomeScreen> Screen { get; set; }
    }

    /// <summary>
    /// One section of the dashboard as it is built: its view model and the page data it reads.
    /// </summary>
    public class DashboardSectionRenderModel
    {
        public ViewModelBase ParentSectionViewModel { get; init; }

        public Action<ViewModelBase> PreInitAction { get; init; }

        public INavigationService NavigationService { get; init; }

        public PageData PageData { get; init; }

        public PFXServicesResponse<BffHomeScreen> Screen => PageData?.Screen;

        public void PageAppearing() => ParentSectionViewModel?.PageAppearing();

        public void PageDisappearing() => ParentSectionViewModel?.PageDisappearing();

        public void OnPageCleanup() => ParentSectionViewModel?.OnPageCleanup();
    }

    public static class DashboardSectionRenderModelExtensions
    {
        /// <summary>
        /// Runs the action for each section on the main thread, in order, until it answers false.
        /// </summary>
        public static void RunMainThreadWithoutCancellation(this List<DashboardSectionRenderModel> sections, Func<DashboardSectionRenderModel, bool> action, bool wait = false)
        {
            var run = MainThread.InvokeOnMainThreadAsync(() =>
            {
                foreach (var section in sections.ToList())
                    if (!action(section))
                        break;
            });
            if (wait)
                run.Wait();
        }
    }

    public enum RequestType
    {
        Mobile
    }

    public enum DashboardLayoutEntryKind
    {
        Section,
        CallToAction,
        DayPass,
        Workouts,
        NoWifi
    }

    public record DashboardLayoutEntry(DashboardLayoutEntryKind Kind, int Index = 0, DXCallToActionTemplateViewModel Template = null);

    public record DashboardLayout(IReadOnlyList<DashboardLayoutEntry> Entries);

    /// <summary>
    /// Lays out the dashboard in the order its calls are made: sections by index, call-to-action
    /// cards where the screen has them, and the day pass, workouts and offline places. The last
    /// layout built is kept, so a dashboard without a new screen restores it.
    /// </summary>
    public class DXDashboardLayoutBuilder(double hitTestRadius)
    {
        static DashboardLayout s_saved = new([]);
        readonly List<DashboardLayoutEntry> _entries = new();
        BffHomeScreen _screen;

        public double HitTestRadius => hitTestRadius;

        public DXDashboardLayoutBuilder Begin(RequestType requestType)
        {
            _entries.Clear();
            _screen = null;
            return this;
        }

        public DXDashboardLayoutBuilder Restore()
        {
            _entries.AddRange(s_saved.Entries);
            return this;
        }

        public DXDashboardLayoutBuilder Restore(BffHomeScreen screen)
        {
            _screen = screen;
            return this;
        }

        public DXDashboardLayoutBuilder AddCTASection(Func<BffHomeScreen, DXCallToActionTemplateViewModel> template)
        {
            if (_screen is not null && template(_screen) is { } cta)
                _entries.Add(new DashboardLayoutEntry(DashboardLayoutEntryKind.CallToAction, Template: cta));
            return this;
        }

        public DXDashboardLayoutBuilder AddDayPassSection()
        {
            _entries.Add(new DashboardLayoutEntry(DashboardLayoutEntryKind.DayPass));
            return this;
        }

        public DXDashboardLayoutBuilder AddWorkoutsSection()
        {
            _entries.Add(new DashboardLayoutEntry(DashboardLayoutEntryKind.Workouts));
            return this;
        }

        public DXDashboardLayoutBuilder AddNoWifiSection()
        {
            _entries.Add(new DashboardLayoutEntry(DashboardLayoutEntryKind.NoWifi));
            return this;
        }

        public DXDashboardLayoutBuilder AddSection(Func<bool> condition, Func<int> index)
        {
            if (condition())
                _entries.Add(new DashboardLayoutEntry(DashboardLayoutEntryKind.Section, index()));
            return this;
        }

        public DashboardLayout BuildLayout() => s_saved = new DashboardLayout(_entries.ToList());
    }
}

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public static class DashboardSectionExtensions
    {
        extension(ViewModelBase section)
        {
            /// <summary>
            /// Whether the section shows: its own IsVisible where it has one, else it shows.
            /// </summary>
            public bool IsVisible => section.GetType().GetProperty("IsVisible")?.GetValue(section) as bool? ?? true;
        }
    }
}
