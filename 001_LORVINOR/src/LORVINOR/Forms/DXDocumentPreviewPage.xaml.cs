using LORVINOR.Forms.Pdf;

namespace LORVINOR.Forms;

/// <summary>
/// A PDF document, shown from the file its PdfViewerViewModel keeps.
/// </summary>
public partial class DXDocumentPreviewPage
{
    public DXDocumentPreviewPage()
    {
        InitializeComponent();
    }
}
