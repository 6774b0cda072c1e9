using LORVINOR.Forms.Pdf;

namespace LORVINOR.Forms;

public partial class DXDocumentPreviewPage
{
}
