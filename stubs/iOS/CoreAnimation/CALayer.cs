// Stand-in for CoreAnimation's layers, display links and media time: values are stored; a display link
// ticks on the host's main loop.
using CoreGraphics;
using Foundation;

namespace CoreAnimation;

public partial class CALayer : NSObject
{
    public CGColor BorderColor { get; set; }
    public nfloat BorderWidth { get; set; }
    public nfloat CornerRadius { get; set; }
    public bool MasksToBounds { get; set; }
}

public static partial class CAAnimation
{
    public static double CurrentMediaTime() => System.Diagnostics.Stopwatch.GetTimestamp() / (double)System.Diagnostics.Stopwatch.Frequency;
}

public partial class CADisplayLink : NSObject
{
    Timer _timer;
    readonly Action _action;
    CADisplayLink(Action action) => _action = action;
    public static CADisplayLink Create(Action action) => new(action);
    public void AddToRunLoop(NSRunLoop runloop, NSString mode) =>
        _timer = new Timer(_ => Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => _action()), null, 0, 16);
    public void Invalidate() => _timer?.Dispose();
}
