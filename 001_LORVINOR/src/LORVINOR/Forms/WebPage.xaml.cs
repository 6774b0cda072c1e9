namespace LORVINOR.Forms
{
    /// <summary>
    /// Shows the web page of a WebPageViewModel.
    /// </summary>
    public partial class WebPage
    {
        public WebPage()
        {
            InitializeComponent();
        }
    }
}
