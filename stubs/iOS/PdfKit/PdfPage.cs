// Stand-in for PDFKit's pages: a page has bounds for each box and draws into a context; nothing is
// rendered.
using CoreGraphics;
using Foundation;

namespace PdfKit;

public enum PdfDisplayBox : long { Media, Crop, Bleed, Trim, Art }

public partial class PdfDocumentDelegate : NSObject { }

public partial class PdfPage : NSObject
{
    public PdfPage() { }
    public CGRect Bounds { get; set; } = new(0, 0, 612, 792);
    public virtual CGRect GetBoundsForBox(PdfDisplayBox box) => Bounds;
    public virtual void Draw(PdfDisplayBox box, CGContext context) { }
}
