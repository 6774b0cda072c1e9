/*
 * Base view model for call-to-action debug screens. It holds the login, password, app version,
 * country code and selected user. It sends a GET to Url with request headers added by the
 * subclass. A successful response is read as a JSON list of T item groups; a failure shows the
 * reason phrase in Message.
 */
using System.Net.Http.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Models;

namespace LORVINOR.Forms.Debug;

public abstract partial class CtaDebugViewModelBase<T, U> : DebugViewModelBase where T : CtaDebugItemGroupBase<U>
{
    #region Private Fields

    [ObservableProperty]
    string login = null!;

    [ObservableProperty]
    string password = null!;

    [ObservableProperty]
    string appVersion = null!;

    [ObservableProperty]
    string countryCode = null!;

    [ObservableProperty]
    CtaDebugUserModel selectedUser = null!;

    #endregion

    #region Protected Methods

    protected override async Task SendAsync()
    {
        // The message is cleared first, so an earlier error does not stay on screen after a
        // successful request.
        Message = "";
        var request = new HttpRequestMessage(HttpMethod.Get, Url);
        AddUserDetailsRequestHeaders(request);

        var client = new HttpClient();
        var response = await client.SendAsync(request);
        if (response.IsSuccessStatusCode)
        {
            var itemGroups = await response.Content.ReadFromJsonAsync<List<T>>();
            // If the JSON body is null, the null-forgiving spread throws instead of setting
            // ItemGroups.
            ItemGroups = [.. itemGroups!];
        }
        else
        {
            Message = response.ReasonPhrase;
        }
    }

    #endregion
}
