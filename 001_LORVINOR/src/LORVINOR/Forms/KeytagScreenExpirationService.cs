using System.Runtime.CompilerServices;
using BradeNor;

namespace LORVINOR.Forms;

public partial class KeytagScreenExpirationService : IKeytagScreenExpirationService
{
    Timer _timer;
    public bool IsExpired { [MethodImpl(MethodImplOptions.NoInlining)] private set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

    bool _timerEnabled;
    Action _finishedCallback;
    bool _activated;
    int _expirationTime;
    long _startTimeStamp;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public KeytagScreenExpirationService()
    {
        DependencyContainer.Resolve<IPlatformSpecificService>().RegisterOnApplicationActivatedAction(AppActivated);
        DependencyContainer.Resolve<IPlatformSpecificService>().RegisterOnApplicationDeactivatedAction(AppDeactivated);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Cleanup()
    {
        // this does not really happen because the class is created as a singleton.
        _timerEnabled = false;
        _timer?.Dispose();
        _activated = false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void AppActivated()
    {
        if (!_timerEnabled) return;
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // Time spent in the background is subtracted; with 10 seconds left and 4 seconds away, 6
        // seconds remain.
        _expirationTime -= (int)(now - _startTimeStamp);
        // When the time ran out while away, expiry fires at once instead of rescheduling.
        if (_expirationTime <= 0)
        {
            TimerElapsed();
        }
        else
        {
            _activated = true;
            double milliseconds = _expirationTime * 1000;
            _timer?.Change(TimeSpan.FromMilliseconds(milliseconds), Timeout.InfiniteTimeSpan);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void AppDeactivated()
    {
        if (!_timerEnabled) return;
        _startTimeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // The timer is paused in the background; AppActivated resumes it from the saved timestamp.
        _timer?.Change(Timeout.Infinite, Timeout.Infinite);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RestartTimer(Action finishedCallback)
    {
        _timerEnabled = true;
        _finishedCallback = finishedCallback;
        // Each restart resets the full timeout and clears the expired state before a new timer
        // starts.
        _expirationTime = AppConstants.TimeOutInSec;
        IsExpired = false;

        /* Workaround for android's entering background issue:
         * When you click the LORVINOR entry screen button, this screen starts and after few seconds we get an "EnteringBackground" event.
         * This can happen in any case from times to times on all android devices when in App Center.
         * Because we are not sure whether this screen has been opened from the entry screen button or a popup message,
         * we apply special handling to fix this android entering background issue.
         * Currently this special handling leads to have a little less than 5 seconds keytag screen idle timeout time.
         * You can see this special handling in method "AppActivated".
         * 
         * Partly related task: EP-5310
         */
        ToggleEnteringBackgroundForAndroid(true);
        // The old timer is disposed first so only one timer can fire the callback.
        DisposeTimer();
        _timer = new Timer(TimerElapsed, null, AppConstants.TimeOutInSec * 1000, Timeout.Infinite);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DisposeTimer()
    {
        _timer?.Dispose();
        _timer = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void TimerElapsed(object obj = null)
    {
        // Stops after a cleanup or a prior expiry, so the callback runs at most once per restart.
        if (!_timerEnabled || IsExpired) return;
        // After a resume, an early tick is rescheduled for the seconds still left, measured from
        // the background timestamp.
        if (_activated && DateTimeOffset.UtcNow.ToUnixTimeSeconds() < _startTimeStamp + _expirationTime)
        {
            double milliseconds = (_startTimeStamp + _expirationTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds()) * 1000;
            _timer?.Change(TimeSpan.FromMilliseconds(milliseconds), Timeout.InfiniteTimeSpan);
            return;
        }
        IsExpired = true;
        // The Android background handler is removed before the callback runs.
        ToggleEnteringBackgroundForAndroid(false);
        _finishedCallback?.Invoke();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void ToggleEnteringBackgroundForAndroid(bool shouldToggle)
    {
        // Only Android registers the entering-background handler.
        if (DeviceInfo.Platform != DevicePlatform.Android) return;
        if (shouldToggle)
        {
            CoreBridge.Container?.Resolve<IDeviceLifecycleEventsService>()?.RegisterHandlerToEvent(CoreLifecycleEvents.AppEnteringBackground.Route, OnEnteredBackground);
        }
        else
        {
            CoreBridge.Container?.Resolve<IDeviceLifecycleEventsService>()?.RemoveHandlerFromEvent(CoreLifecycleEvents.AppEnteringBackground.Route, OnEnteredBackground);
        }
    }
}
