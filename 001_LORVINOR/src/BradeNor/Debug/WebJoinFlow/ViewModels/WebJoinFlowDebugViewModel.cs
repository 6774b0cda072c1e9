/*
 * Debug view model that builds a join-flow link and opens the platform share sheet with it each
 * time its page appears. GetToken fetches an auth token for the signed-in user, or returns an
 * empty token when there is none. ToBase64 packs that token with the email, API base, version,
 * build, CurrentEntrySid and Stripe CS into an AuthModel and encodes it. The encoded model becomes
 * a path segment after the join-flow endpoint, followed by render=inapp.
 */
using System.Web;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.ServiceClients.Source.Client.Models.Response.Auth;
using LORVINOR.Forms;


namespace BradeNor.Debug.WebJoinFlow.ViewModels;

public partial class WebJoinFlowDebugViewModel : ViewModelBase
{
    private readonly IUserManager _userManager;
    private readonly IAppConfiguration _appConfiguration;
    private readonly IAuthService _authService;
    private readonly IStripeConfigManager _stripeConfigManager;
    private string _html;

    public ICommand ShareCommand { get; }

    public string Html
    {
        set
        {
            _html = value;
            OnPropertyChanged(nameof(Html));
        }
    }

    private async void ShareContent()
    {
        var uri = $"{_appConfiguration.JoinFlowEndPoint}/{ToBase64(await GetToken())}?render=inapp";
        await SharingService.ShareUriAsync(uri, "Share It");
    }

    /// <summary>
    /// With no signed-in user, the token and user are left unset, so ToBase64 falls back to a
    /// placeholder email.
    /// </summary>
    private async Task<AuthToken> GetToken()
    {
        if (_userManager.HasUser<User>())
        {
            var authTokenResponse = await _authService.AuthTokenWithMP(_userManager.CurrentUser.emsMemberId);
            // FirstOrDefault() yields null when the response holds no tokens, so the token stays
            // empty rather than throwing out of async void.
            var authToken = authTokenResponse.AuthTokens.FirstOrDefault();
            return new AuthToken { JWTToken = authToken, User = new AuthTokenUser { EmailAddress = _userManager.CurrentUserDetails.Email } };
        }

        return new AuthToken();
    }

    private string ToBase64(AuthToken authToken)
    {
        var version = DeviceInfo.VersionString;
        // On Android the build slot takes the OS version string; other platforms send
        // the app's build.
        var build = DeviceInfo.Current.Platform == DevicePlatform.Android
            ? DeviceInfo.Current.VersionString
            : AppInfo.BuildString;

        // Token and email are URL-encoded before they go into the model.
        var token = HttpUtility.UrlEncode(authToken.JWTToken);
        var email = HttpUtility.UrlEncode(authToken.User?.EmailAddress ?? "test.user@mail.example");
        var @base = _appConfiguration.GetApiBase();
        var sid = _userManager.CurrentEntrySid;
        // Null when no Stripe configuration result is loaded.
        var cs = _stripeConfigManager.CurrentStripeConfigurationResult?.StripeConfigurationResponseModel.CS;
        return new AuthModel(token, email, @base, version, build, sid, cs).ToBase64();
    }

    /// <summary>
    /// Starts the share without awaiting it, so every appearance opens the share sheet again.
    /// </summary>
    public override void PageAppearing()
    {
        base.PageAppearing();
        ShareContent();
    }
}
