/*
 * Draws PDF pages over a clear fill and then strokes a border around the page's box when a border
 * color is set. The color is static and shared by every page, set directly or through the document
 * delegate's BorderColor. It must therefore be set before pages draw, and one setting applies to
 * all documents.
 */
using PdfKit;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Platform;

namespace LORVINOR.iOS.Renderers; 

public class PdfBorderDocumentDelegate : PdfDocumentDelegate
{
    public PdfBorderDocumentDelegate() { }

    public Microsoft.Maui.Graphics.Color BorderColor { set => PdfBorderedPage.BorderColor = value; }
}

public partial class PdfBorderedPage : PdfPage 
{
    public static Microsoft.Maui.Graphics.Color BorderColor { set => borderColor = value; }
    
    /// <summary>
    /// Wraps an existing native page by its handle.
    /// </summary>
    public PdfBorderedPage(IntPtr handle) : this()
        => Handle = handle;

    public PdfBorderedPage() { }

    public override void Draw(PdfDisplayBox box, CGContext context)
    {
        // The clear fill and the base drawing come first, so the border stroke lands on top of the
        // page content.
        context.SetFillColor((UIColor.Clear.CGColor));
        context.FillRect(GetBoundsForBox(box));
        base.Draw(box, context);

        if (borderColor == null)
            return;

        context.SetStrokeColor(borderColor.ToCGColor());
        context.StrokeRect(GetBoundsForBox(box));
    }
}
