namespace LORVINOR.Forms
{
    /// <summary>
    /// A web page shown in the app, at its address.
    /// </summary>
    public class WebPageViewModel(string url) : ViewModelBase
    {
        public string Url { get; } = url;
    }
}
