// Stand-in for UIKit's images and edge insets: an image keeps the bytes it was made from.
using CoreGraphics;
using Foundation;

namespace UIKit;

public partial class UIImage : NSObject
{
    public UIImage() { }
    public UIImage(NSData data) => Data = data;
    public NSData Data { get; }
    public static UIImage FromImage(CGImage image) => new();
    public string AccessibilityIdentifier { get; set; }
    public NSData AsPNG() => Data;
    public NSData AsJPEG(nfloat compressionQuality) => Data;
}

public partial struct UIEdgeInsets(nfloat top, nfloat left, nfloat bottom, nfloat right)
{
    public static readonly UIEdgeInsets Zero = default;
    public nfloat Top { get; set; } = top;
    public nfloat Left { get; set; } = left;
    public nfloat Bottom { get; set; } = bottom;
    public nfloat Right { get; set; } = right;
}
