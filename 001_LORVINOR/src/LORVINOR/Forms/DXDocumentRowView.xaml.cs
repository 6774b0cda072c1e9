/*
 * Document row view whose constructor only loads its XAML layout.
 */
namespace LORVINOR.Forms;

public partial class DXDocumentRowView
{
    public DXDocumentRowView()
    {
        InitializeComponent();
    }
}
