/*
 * Holds the title, URL and loading flag that an FAQ category page binds to. Each property raises a
 * change notification when set.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;

namespace BradeNor.DX.FAQ.ViewModels;

public class FAQCategoryViewModel : ViewModelBase
{
    private const string TRACE_METRIC_KEY = "faq_page_loaded";
    private const string QuestionQueryParameterKey = "question";
    /// <summary>
    /// Matches URLs on the site's .com or .ca domain, where the scheme, www and a letters-only
    /// subdomain are all optional. The negative lookahead rejects any URL that contains .js, .css,
    /// .png, .ico, .webp or auth/me anywhere.
    /// </summary>
    private const string UrlPattern = "^(?!.*(\\.js|\\.css|\\.png|\\.ico|\\.webp|auth/me))(https?://)?(www\\.)?([a-zA-Z]+)?\\.vellenia\\.(com|ca)";
    private readonly IDeviceService _deviceService;
    private readonly ITraceMetric _traceMetric;
    private string _title;
    private string _url;
    private bool _isLoading;

    public string Title
    {
        get => _title;
        set => SetAndRaisePropertyChanged(ref _title, value);
    }

    public string Url
    {
        get => _url;
        set => SetAndRaisePropertyChanged(ref _url, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetAndRaisePropertyChanged(ref _isLoading, value);
    }

    public void NavigatedHandler()
    {
    }
    
    private void TrackGAFaqLinkClick(string uri)
    {
    }
}
