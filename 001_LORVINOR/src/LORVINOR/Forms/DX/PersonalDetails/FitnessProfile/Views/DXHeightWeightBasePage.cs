/*
 * Keeps the height and weight entry page laid out around the on-screen keyboard, keeps its view
 * model in step when the app resumes, and moves the text cursor in the first entry. Each time a
 * child is added, the page detaches and then reattaches its handlers for root layout size changes,
 * the ImportFromAppleHealthExperience preference and the AppResumed preference, and it schedules a
 * cursor update. Each size change passes KeyboardHeight to SetPadding, which splits the display
 * height between the layout grid and the scroll view margin.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics.Text;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

public abstract partial class DXHeightWeightBasePage : FitnessProfileBuilderPageBase
{
    public DXHeightWeightBasePage(string appleHealthTooltipShownKey)
    {
        AppleHealthTooltipShownKey = appleHealthTooltipShownKey;
    }

    protected override void OnChildAdded(Element child)
    {
        base.OnChildAdded(child);
        // Runs on each child added, so handlers are detached first to stay attached only once.
        DetachHandlers();
        RootLayout.SizeChanged += RootLayoutOnSizeChanged;
        PreferenceKey.ImportFromAppleHealthExperience.PropertyChanged += ImportFromAppleHealthExperienceOnPropertyChanged;
        PreferenceKey.AppResumed.PropertyChanged += OnAppResumedHandler;
        // Sets the cursor once now and once more after 300 ms, when the layout may have settled.
        _ = Task.Run(AnimateTopAndNextButton);
    }

    private void AttachHandlers()
    {
        // Detaching first keeps each handler subscribed at most once, however often this runs.
        DetachHandlers();
        RootLayout.SizeChanged += RootLayoutOnSizeChanged;
        PreferenceKey.ImportFromAppleHealthExperience.PropertyChanged += ImportFromAppleHealthExperienceOnPropertyChanged;
        PreferenceKey.AppResumed.PropertyChanged += OnAppResumedHandler;
    }

    private void DetachHandlers()
    {
        RootLayout.SizeChanged -= RootLayoutOnSizeChanged;
        PreferenceKey.ImportFromAppleHealthExperience.PropertyChanged -= ImportFromAppleHealthExperienceOnPropertyChanged;
        PreferenceKey.AppResumed.PropertyChanged -= OnAppResumedHandler;
    }

    private void RootLayoutOnSizeChanged(object sender, EventArgs e)
    {
        SetPadding(KeyboardHeight);
    }

    private void OnAppResumedHandler(object sender, EventArgs args)
    {
        _ = Task.Run(async () =>
        {
            // The loop waits at most five times 100 ms for AppResumed to become true, because the
            // check runs at 5, 4, 3, 2 and 1; if the flag is still not true, nothing happens.
            var retryCount = 5;
            while (PreferenceKey.AppResumed.Value != true && retryCount-- > 0)
                await Task.Delay(100);
            
            if (PreferenceKey.AppResumed.Value != true)
                return;
            
            ViewModel.OnAppLifecycleEvent();
            
            // After 700 ms the check runs on the UI thread, so the command fires only if the view
            // model is still in the Typing state.
            await Task.Delay(700);
            Dispatcher.Dispatch(() =>
            {
                if (ViewModel.CurrentState is PhysicalMeasurementState.Typing)
                    ViewModel.ForegroundEventCommand.Execute(null);
            });
        });
    }
    
    protected void Entry_OnTextChanged(object sender, TextChangedEventArgs e) => SetCursorPosition();
    protected void Entry_OnUnfocused(object sender, FocusEventArgs e) => PointerGestureRecognizer.InputTransparent = false;
    /// <summary>
    /// While an entry has focus, the pointer gesture recognizer is made input transparent so taps
    /// reach the entry; losing focus restores it.
    /// </summary>
    protected void Entry_OnFocused(object sender, FocusEventArgs e) => PointerGestureRecognizer.InputTransparent = true;
    
    private void SetCursorPosition()
    {
        Dispatcher.Dispatch(
            () =>
            {
                // Only the first Entry in the visual tree is used; a page without one is left
                // alone.
                var entry = this.GetVisualTreeDescendants().OfType<Entry>().FirstOrDefault();
                if (entry != null)
                    LORVINOR.Forms.Behaviors.DXCursorPositionBehavior.SetCursorPosition(entry, -1);
            }
        );
    }

    private void SetPadding(double bottom)
    {
        // A bottom value below 5 counts as no keyboard, so the margin is cleared and the height
        // request goes back to -1, meaning unset, after 300 ms.
        if (bottom < 5)
        {
            MainScrollView.Margin = new(0);
            Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(300), () => MainLayoutGrid.HeightRequest = -1);
            return;
        }
        var totalHeight = DeviceDisplay.MainDisplayInfo.Height;
        // Example: a display height of 2400 and a bottom of 1000 give a top of 700, which is above
        // 300, so the margin floor is StatusBarHeight and the bottom margin is max(2400 - 700 -
        // 1000 - 60 = 640, StatusBarHeight).
        var topContainerHeight = (totalHeight - bottom) / 2;
        var bottomContent = topContainerHeight > 300 ? StatusBarHeight : 100;
        
        MainLayoutGrid.HeightRequest = topContainerHeight;
        MainScrollView.Margin = new(0, 0, 0, (int)Math.Max(totalHeight - topContainerHeight - bottom - 60, bottomContent));
    }

    private void AnimateTopAndNextButton()
    {
        Dispatcher.Dispatch(SetCursorPosition);
        var timer = Dispatcher.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(300);
        // The timer stops on its first tick, so it fires only once.
        timer.Tick += (s, a) =>
        {
            timer.Stop();
            Dispatcher.Dispatch(SetCursorPosition);
        };
        timer.Start();
    }
}
