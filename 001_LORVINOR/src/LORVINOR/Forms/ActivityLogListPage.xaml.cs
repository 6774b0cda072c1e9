/*
 * Connects a page to its ActivityLogListViewModel binding context and exposes a bindable
 * CurrentTab value. On appearing, the view model loads its tabs by the current tab's name. On
 * disappearing, the page may detach its keyboard-watch handlers, shows the tabs and notifies the
 * view model. Cleanup is passed on to the view model.
 */
using BradeNor;

namespace LORVINOR.Forms;

public partial class ActivityLogListPage : ContentPageBase
{
    /// <summary>
    /// Setting CurrentTab runs CurrentTabChangedHandler, which has an empty body, so the new value
    /// only takes effect the next time the page appears.
    /// </summary>
    public static readonly BindableProperty CurrentTabProperty = BindableProperty.Create("CurrentTab", typeof(WorkoutPlaceTab), typeof(ActivityLogListPage), propertyChanged: CurrentTabChangedHandler);
    public WorkoutPlaceTab CurrentTab
    {
        get => (WorkoutPlaceTab)GetValue(CurrentTabProperty);
        set => SetValue(CurrentTabProperty, value);
    }

    static void CurrentTabChangedHandler(BindableObject bindable, object oldValue, object newValue) { }

    protected override void OnAppearing()
    {
        ((ActivityLogListViewModel)BindingContext).LoadTabs(CurrentTab.ToString());
    }

    protected override void OnDisappearing()
    {
        // The keyboard-watch handlers are detached only when the watcher entry is not focused;
        // while it has focus both subscriptions stay in place.
        if (!SelectionTextWatcherEntry.IsFocused)
        {
            SelectionText.Focused -= this.WatchKeyboardOn;
            SelectionTextWatcherEntry.Unfocused -= this.WatchKeyboardOnUnFocused;
        }

        // The null check protects the cast below; with no binding context, ShowTabs is skipped
        // too.
        if (BindingContext != null)
        {
            ShowTabs();
            ((ActivityLogListViewModel)BindingContext).PageDisappearing();
        }
    }
    void ForceHideKeyboard()
    {
    }

    protected override void OnPageCleanup()
    {
        ((ActivityLogListViewModel)BindingContext)?.PageCleanup();
    }
}
