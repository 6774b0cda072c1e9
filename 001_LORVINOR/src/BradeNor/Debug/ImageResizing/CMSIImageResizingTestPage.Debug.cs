namespace BradeNor.Debug.ImageResizing;

public partial class CMSIImageResizingTestPage
{
    /// <summary>
    /// Hooks the test image's download start and success events and passes the image itself to each
    /// handler.
    /// </summary>
    public CMSIImageResizingTestPage()
    {
        InitializeComponent();
        Image.DownloadStarted += e => DownloadStartedHandler(Image, e);
        Image.Success += e => SuccessHandler(Image, e);
    }
}
