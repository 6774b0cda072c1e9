/*
 * Previews a document in a web view, fading out its activity indicator over 500 ms and then hiding
 * it once navigation completes.
 */
namespace LORVINOR.Forms;

public partial class ZNDocumentPreviewPage
{
    public ZNDocumentPreviewPage()
    {
        InitializeComponent();
    }

    private async void WebView_OnNavigationCompleted(object sender, string e)
    {
        await ActivityIndicator.FadeTo(0, 500);
        ActivityIndicator.IsVisible  = false;
    }
}
