/*
 * Debug page that probes one configured server URL. The check command issues a GET and writes the
 * URL, content type, HTTP version, status and the server, x-powered-by and x-cache headers into
 * ConnectionInfo, or writes the error message if the request throws. The URL index comes from a
 * stored preference and falls back to 0 when out of range. Appearing and disappearing both clear
 * the shown fields and cancel and dispose any pending token source.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using LORVINOR.Utilities;
using LORVINOR.Core;
using LORVINOR.Core.Constants;

namespace LORVINOR.Forms.Debug;

public class HttpConnectionInfoViewModel : ViewModelBase
{
    string _urlText;
    string _connectionInfo;
    bool _isLoading;
    float _progressValue;
    CancellationTokenSource _cts;
    /// <summary>
    /// Holds one entry, read from the ApiServerBaseUri setting, and is indexed by the stored
    /// preference.
    /// </summary>
    string[] urls;

    public string ConnectionInfo
    {
        get => _connectionInfo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _connectionInfo = value;
            OnPropertyChanged(nameof(ConnectionInfo));
        }
    }

    public string UrlText
    {
        get => _urlText;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _urlText = value;
            OnPropertyChanged(nameof(UrlText));
        }
    }

    public float ProgressValue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _progressValue = value;
            OnPropertyChanged(nameof(ProgressValue));
        }
    }

    public bool IsLoading
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _isLoading = value;
            OnPropertyChanged(nameof(IsLoading));
        }
    }

    public ICommand CheckCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    /// <summary>
    /// Check asks the member backend (the ApiServerBaseUri setting) for its connection details.
    /// </summary>
    public HttpConnectionInfoViewModel()
    {
        urls = new[] { PFConfigurationManager.GetAppSetting("ApiServerBaseUri") };
        CheckCommand = new Command(CheckUrls);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PageAppearing()
    {
        // Resetting on appear as well as disappear means the page always opens blank.
        OnDisappear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PageDisappearing()
    {
        OnDisappear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDisappear()
    {
        ProgressValue = 0;
        ConnectionInfo = "";
        UrlText = "";

        // Cancel comes before Dispose. Nulling the field lets CheckUrls' _cts?.Cancel() skip the
        // disposed source.
        if (_cts != null)
        {
            _cts.Cancel();

            _cts.Dispose();
            _cts = null;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckNext()
    {
        // A stored index past the end is rewritten as 0, e.g. stored 3 with one URL becomes 0; a
        // valid index is left as it is.
        int nextUrlToGet = Preferences.Get(PreferenceKeys.NEXT_URL_TO_GET_CONNECTION_INFO, 0);

        if (nextUrlToGet >= urls.Length)
            Preferences.Set(PreferenceKeys.NEXT_URL_TO_GET_CONNECTION_INFO, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    async void CheckUrls()
    {
        IsLoading = true;
        _cts?.Cancel();

        _cts = new CancellationTokenSource();

        var sb = new StringBuilder();

        int nextUrlToGet = Preferences.Get(PreferenceKeys.NEXT_URL_TO_GET_CONNECTION_INFO, 0);

        // Clamped only locally; the preference is not rewritten here.
        if (nextUrlToGet >= urls.Length)
            nextUrlToGet = 0;

        var url = urls[nextUrlToGet];

        UrlText = url;

        var httpClient = new HttpClient();

        HttpResponseMessage response;
        try
        {
            // Any exception from the request, such as a failed connection, is turned into an error
            // text, and loading and progress are reset before returning.
            response = await httpClient.GetAsync(url);
        }
        catch (Exception ex)
        {
            sb.AppendLine("url: " + url);
            sb.AppendLine($"error: {ex.Message}");
            ConnectionInfo = sb.ToString();
            IsLoading = false;
            ProgressValue = 0;
            return;
        }

        var headers = response.Headers;

        // Content type comes from the content headers, not the response headers; when absent it
        // prints as empty.
        var contentType = response.Content.Headers.ContentType?.ToString();

        var httpv = response.Version;

        // 200 prints as "200"; other codes print as the enum name, e.g. "NotFound". Error statuses
        // do not throw, so they reach this point.
        var code = response.StatusCode == HttpStatusCode.OK ? "200" : response.StatusCode.ToString();

        // A header with several values is joined with commas, and a missing one gives an empty
        // string.
        var server = headers.TryGetValues("server", out var serverValues) ? string.Join(",", serverValues) : "";

        var powered = headers.TryGetValues("x-powered-by", out var poweredValues) ? string.Join(",", poweredValues) : "";

        var cache = headers.TryGetValues("x-cache", out var cacheValues) ? string.Join(",", cacheValues) : "";

        sb.AppendLine("url: " + urls[nextUrlToGet]);

        sb.AppendLine($"contentType: {contentType}");

        sb.AppendLine($"httpv: {httpv}");

        sb.AppendLine($"code: {code}");

        sb.AppendLine($"server: {server}");

        sb.AppendLine($"powered: {powered}");

        sb.AppendLine($"cache: {cache}");

        sb.Append("\r\n");

        _cts?.Cancel();

        // Progress goes to 1 and then back to 0 within the same synchronous run, around setting
        // ConnectionInfo.
        ProgressValue = 1;

        ConnectionInfo = sb.ToString();

        IsLoading = false;
        ProgressValue = 0;
    }
}
