/*
 * Base class for platform screenshot detection. Start and Stop call the subclass's Subscribe and
 * Unsubscribe, which hook and unhook a platform source. Subclasses call RaiseScreenshotTakenEvent
 * to notify listeners, who are held through a WeakEventManager so they can still be collected.
 */
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Core.Services;

public abstract class ScreenshotService : IScreenshotService
{
    private readonly WeakEventManager _weakEventManager;

    protected ScreenshotService()
    {
        _weakEventManager = new WeakEventManager();
    }

    protected abstract void Subscribe();

    protected abstract void Unsubscribe();

    public CancellationTokenSource ScreenShotCts { get; set; }

    public void Start() => Subscribe();

    public void Stop() => Unsubscribe();

    public event EventHandler ScreenshotTaken
    {
        add => _weakEventManager.AddEventHandler(value);
        remove => _weakEventManager.RemoveEventHandler(value);
    }

    protected void RaiseScreenshotTakenEvent()
    {
        _weakEventManager.HandleEvent(this, EventArgs.Empty, nameof(ScreenshotTaken));
    }
}
