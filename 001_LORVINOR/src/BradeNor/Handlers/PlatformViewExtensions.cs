using LORVINOR.Forms;
using UIKit;

namespace BradeNor.Handlers;

/// <summary>
/// What the app's handlers do to the iOS views.
/// </summary>
public static class PlatformViewExtensions
{
    /// <summary>
    /// Runs the handler on the control's events until the subscription is disposed, or for as long
    /// as the control lives when it is not to be disposed with the views.
    /// </summary>
    public static IDisposable SubscribeToNotification(this UIControl control, UIControlEvent events, EventHandler handler, bool disposeWhenViewsAreGarbageCollected = true)
    {
        control.AddTarget(handler, events);
        return new Subscription(() => control.RemoveTarget(handler, events));
    }

    /// <summary>
    /// A toolbar over the keyboard of the text field, as wide as the field.
    /// </summary>
    public static UIToolbar CreateBaseToolbar(this UITextField textField) => new() { Frame = new CoreGraphics.CGRect(0, 0, textField.Frame.Width, 44) };

    /// <summary>
    /// Writes the subscript's text after the label's text.
    /// </summary>
    public static void UpdateSubscript(this object platformView, Subscript subscript)
    {
        if (platformView is UILabel label && !string.IsNullOrEmpty(subscript?.Text))
            label.AttributedText = new Foundation.NSAttributedString(label.Text + subscript.Text);
    }

    public static void UpdateAdjustsFontSizeToFitWidth(this object platformView, bool adjusts)
    {
        if (platformView is UILabel label)
            label.AdjustsFontSizeToFitWidth = adjusts;
    }

    /// <summary>
    /// Joins the last two words of the label's text with a no-break space, so the last line never
    /// holds one word alone.
    /// </summary>
    public static void UpdateAvoidOrphanWord(this object platformView, bool avoid)
    {
        if (platformView is not UILabel { Text: { } text } label || !avoid)
            return;
        var last = text.TrimEnd().LastIndexOf(' ');
        if (last > 0)
            label.Text = text[..last] + '\u00A0' + text[(last + 1)..];
    }

    sealed class Subscription(Action dispose) : IDisposable
    {
        public void Dispose() => dispose();
    }
}
