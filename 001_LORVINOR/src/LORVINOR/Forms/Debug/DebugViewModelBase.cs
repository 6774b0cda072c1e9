/*
 * Abstract base for debug view models. It routes exceptions to the shared Logger and offers an
 * overridable hook that adds user-detail headers to an outgoing request. It also resolves the host
 * and HTTP client services from the app's service container.
 */
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Services;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Type = System.Type;

namespace LORVINOR.Forms.Debug;

public abstract partial class DebugViewModelBase : ViewModelBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void LogException(Exception ex)
    {
        Logger.LogException(ex);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void AddUserDetailsRequestHeaders(HttpRequestMessage request)
    {
    }

    /// <summary>
    /// Resolved by assembly-qualified type name during field initialization, so Application.Current
    /// and its Handler must already exist when a subclass is constructed.
    /// </summary>
    private IHostService _hostService = (IHostService)Application.Current.Handler.MauiContext.Services.GetService(Type.GetType("LORVINOR.Core.Services.Implementations.HostService, LORVINOR"));
    private IHttpClientService _httpService = (IHttpClientService)Application.Current.Handler.MauiContext.Services.GetService(Type.GetType("LORVINOR.Core.Services.Implementations.HttpClientService, LORVINOR"));
}
