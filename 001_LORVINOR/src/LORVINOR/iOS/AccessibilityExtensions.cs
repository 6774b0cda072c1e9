using System.Runtime.InteropServices;
using Foundation;
using UIKit;

namespace LORVINOR.iOS;

public static class AccessibilityExtensions
{
    [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
    public extern static IntPtr IntPtr_objc_msgSend(IntPtr receiver, IntPtr selector);

    [DllImport("/usr/lib/libobjc.dylib", EntryPoint = "objc_msgSend")]
    public extern static void void_objc_msgSend_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);

    /// <summary>
    /// Setting the accessibility label on an item will set the identifier and the label on 
    /// the container so that testers can read the meaning of the items within
    /// </summary>
    /// <param name="item">Navigation item.</param>
    /// <param name="value">Label.</param>
    public static void SetAccessibilityLabel(this UINavigationItem item, string value)
    {
#pragma warning disable CA1416
        // Reads the private "view" key through KVC to reach the bar view backing this item.
        var container = item.ValueForKey((NSString) "view");   
        item.AccessibilityIdentifier = value;
        // Sends setAccessibilityLabel: straight to that view so the label sits on the container,
        // not just on the item.
        void_objc_msgSend_IntPtr(container.Handle, ObjCRuntime.Selector.GetHandle("setAccessibilityLabel:"), new NSString(value).Handle);
#pragma warning restore
    }
}
