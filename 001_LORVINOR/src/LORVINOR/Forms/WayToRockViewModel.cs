/*
 * Navigates from the way-to-rock screen to either the workout categories page or the dashboard.
 * The chosen home tab is passed under SelectedTabValueKey, and each tap is tracked with a type
 * value.
 */
using LORVINOR.Core;
using LORVINOR.Models;
using System.Windows.Input;
using ApptentiveKeys = LORVINOR.Forms.ApptentiveKeys;

namespace LORVINOR.Forms;

public class WayToRockViewModel : ViewModelBase
{
    #region Commands
    public ICommand GoToWorkoutCommand => new Command(async () =>
    {
        // The tracked type is the tab name in lower case, here "talent".
        var tab = HomeTabs.Talent;
        
        var path = new ShellNavigationPath($"//{PagePaths.Home}/{PagePaths.WorkoutHome}",
            $"//{PagePaths.Home}/{PagePaths.WorkoutHome}/{PagePaths.WorkoutCategoriesPage}",
            new Dictionary<string, object> { { CommonConstants.SelectedTabValueKey, tab } },
            PagePaths.WateBackNavigationPath);

        await NavigateTo(path);

        var apptentiveTab = tab.ToString().ToLower();

        PFAnalytics.TrackEvent(ApptentiveEvent.membership_way_to_rock_tab_tapped.ToString(),
            new Dictionary<string, string> { { ApptentiveKeys.TypeKey, apptentiveTab } });
    });

    public ICommand GoToDashboardCommand => new Command(async () =>
    {
        // IsBusy blocks repeat taps until navigation and tracking finish.
        if (IsBusy) return;
        IsBusy = true;

        var tab = HomeTabs.Palatine;

        var path = new ShellNavigationPath($"//{PagePaths.Home}/{PagePaths.Dashboard}",
            new Dictionary<string, object> { { CommonConstants.SelectedTabValueKey, tab } });

        await NavigateTo(path);

        // Here the type value is the lower-cased Dashboard page path, not the tab name.
        PFAnalytics.TrackEvent(ApptentiveEvent.membership_way_to_rock_tab_tapped.ToString(),
            new Dictionary<string, string> { { ApptentiveKeys.TypeKey, PagePaths.Dashboard.ToLower() } });

        IsBusy = false;
    });
    #endregion
}
