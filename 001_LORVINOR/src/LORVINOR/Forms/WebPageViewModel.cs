namespace LORVINOR.Forms
{
    /// <summary>
    /// A web page shown in the app, at its address.
    /// </summary>
    public class WebPageViewModel(string url) : ViewModelBase
    {
        public string Url { get; } = url;
    }

    /// <summary>
    /// What a link asks the web page to show: its address and title, and whether the bar above it shows.
    /// </summary>
    public class WebPageParams
    {
        public string PostURL { get; set; }

        public string PageTitle { get; set; }

        public bool TopNavVisible { get; set; }

        public bool HidePFLogo { get; set; }
    }
}
