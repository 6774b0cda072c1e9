/*
 * Keeps the signed-in member's session and data in step with the backend API. LogIn stores the
 * access token, sets CurrentUserDetails and refreshes the keytag user, while LogOut clears storage
 * and all cached member state. The refresh methods reload CurrentUserDetails or CurrentUserInfo.
 * DownloadUserDetails reloads details plus membership, caches them locally and announces them
 * through UserDetailsChanged. Several properties are built afresh from CurrentUserDetails on each
 * read, so they reflect whatever was loaded last.
 */
using LORVINOR.Core.Services.Core.PF;
using PF.Models.DTO.PFX.MobileService;
using BradeNor;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member's account at the backend: signing in and out, creating an account, and the member's data.
    /// </summary>
    public partial class UserManager : IUserManager
    {
        /// <summary>
        /// The client every backend call in this class goes through.
        /// </summary>
        readonly ApiClient _api;
        readonly ISecureStore _secureStore;

        public UserManager(ApiClient api, ISecureStore secureStore)
        {
            _api = api;
            _secureStore = secureStore;
        }

        public UserData CurrentUserDetails { get; private set; }

        /// <summary>
        /// A new wrapper on every read; null when no details are loaded.
        /// </summary>
        public User CurrentUser => CurrentUserDetails is null ? null : new() { UserData = CurrentUserDetails };

        public async Task<PFXResponse<UserData>> LogIn(string email, string password)
        {
            // Only the email is trimmed; the password is sent exactly as typed.
            var response = await _api.PostAsync<LoginResponse>("auth/login", new { email = email?.Trim(), password });
            if (!response.HasValue)
                return new PFXResponse<UserData>(response.ResponseCode, null, response.ExtendedData);

            // The token is saved before the details and keytag refresh, so a failure in those
            // still leaves a stored token.
            CredsManager.SaveAccessToken(response.Response.AccessToken);
            CurrentUserDetails = response.Response.Member;
            await RefreshKeytagUserAsync();
            Log.Information("Member {Member} signed in", CurrentUserDetails.AccountHolderKey);
            return new PFXResponse<UserData>(PFXResponseCodes.Success, CurrentUserDetails);
        }

        /// <summary>
        /// The call to the backend takes the access token with it before the credentials go, so they are
        /// gone as soon as this returns, whether or not the caller awaits it or the backend answers.
        /// </summary>
        public async Task LogOut()
        {
            var signOut = _api.PostAsync<object>("auth/logout", null);
            _secureStore.RemoveAll();
            // Every cached view of the member is cleared, so HasCurrentUserInfo and the null
            // checks in this class read as signed out.
            CurrentUserDetails = null;
            User = null;
            CurrentUserInfo = null;
            // Awaited last, so a failing sign-out call still reaches the caller, but only after
            // local state is gone.
            await signOut;
        }

        public Task<PFXResponse<UserData>> CreateAccount(string email, string password, string firstName, string lastName, string country) =>
            _api.PostAsync<UserData>("auth/signup", new { email, password, firstName, lastName, country });

        public Task<PFXResponse<EmailStatus>> GetEmailStatus(string email) =>
            _api.GetAsync<EmailStatus>($"auth/email?email={Uri.EscapeDataString(email ?? string.Empty)}");

        public Task<PFXResponse<object>> ResendVerificationEmail(string email) =>
            _api.PostAsync<object>("auth/resend-verification", new { email });

        public async Task RefreshUserDetailsFromServer()
        {
            var response = await _api.GetAsync<UserData>("auth/me");
            // On failure the old details stay and the keytag user is not refreshed.
            if (!response.HasValue)
                return;
            CurrentUserDetails = response.Response;
            await RefreshKeytagUserAsync();
        }

        public MemberInfo CurrentUserInfo { get; private set; }

        public bool HasCurrentUserInfo => CurrentUserInfo is not null;

        /// <summary>
        /// The member's club and client id in the club's own software, once the join confirmed them.
        /// </summary>
        public AppSolutionContext ZeroNinetyFiveClient { get; private set; }

        public Task UpdateZeroNinetyFiveClientInformation(string clubNumber, string crmClientId)
        {
            // Held only in memory; each call replaces the previous pair.
            ZeroNinetyFiveClient = new AppSolutionContext { ClubNumber = clubNumber, CrmClientId = crmClientId };
            return Task.CompletedTask;
        }

        public async Task<LORVINOR.Core.Models.ResultType> RefreshUserInfo()
        {
            var response = await _api.GetAsync<MemberInfo>("home/member-info");
            if (response.HasValue)
                CurrentUserInfo = response.Response;
            // Any value means Success; without one, a network error maps to ConnectionError and
            // every other code to BadRequest.
            return response.HasValue ? LORVINOR.Core.Models.ResultType.Success
                : response.ResponseCode == PFXResponseCodes.NetworkError ? LORVINOR.Core.Models.ResultType.ConnectionError
                : LORVINOR.Core.Models.ResultType.BadRequest;
        }

        public async Task<UserData> GetUserData()
        {
            // Loads lazily; still returns null when the server call fails.
            if (CurrentUserDetails is null)
                await RefreshUserDetailsFromServer();
            return CurrentUserDetails;
        }

        /// <summary>
        /// A null anywhere along the membership chain passes a null agreement number.
        /// </summary>
        public CurrentBillingInfo CurrentBilling => new(CurrentUserDetails?.MembershipInformation?.AgreementInformation?.AgreementNumber);

        /// <summary>
        /// The first argument is true when no membership information is loaded; the second is true
        /// when the user has a non-empty promo code.
        /// </summary>
        public CurrentMembershipInfo CurrentMembership => new(CurrentUserDetails?.MembershipInformation is null, !string.IsNullOrEmpty(User?.PromoCode));

        readonly System.Collections.Concurrent.ConcurrentQueue<string> _deeplinks = new();

        /// <summary>
        /// Returns false with url null once the queue is empty; each queued link is handed out
        /// once.
        /// </summary>
        public bool TryDequeueDeeplink(out string url) => _deeplinks.TryDequeue(out url);

        public Task RefreshUserSettingDetails() => RefreshUserDetailsFromServer();

        public event EventHandler<UserDetailsChangedEventArgs> UserDetailsChanged;

        public async Task DownloadUserDetails()
        {
            var details = await _api.GetAsync<UserData>("auth/me");
            if (!details.HasValue)
                return;
            // The membership result is attached as it comes, whether or not that call had a value.
            var membership = await _api.GetAsync<MembershipInformation>("membership");
            details.Response.MembershipInformation = membership.Response;
            CurrentUserDetails = details.Response;
            // Cached before the event is raised, so handlers that read the local cache see the new
            // details.
            LocalStorage.Shared.CacheUserDetails(CurrentUserDetails);
            UserDetailsChanged?.Invoke(this, new UserDetailsChangedEventArgs(CurrentUserDetails));
        }

        /// <summary>
        /// The defaults describe a server load; callers set Key, source or action through init.
        /// </summary>
        public class UserDetailsChangedEventArgs(UserData userDetails) : EventArgs
        {
            public UserData UserDetails { get; } = userDetails;

            /// <summary>
            /// What changed, when a change names it.
            /// </summary>
            public string Key { get; init; }

            /// <summary>
            /// Where the changed details came from.
            /// </summary>
            public DataSourceType UserDetailsChangedType { get; init; } = DataSourceType.Server;

            /// <summary>
            /// What happened to the details: they were loaded.
            /// </summary>
            public UserDetailsChangedAction Action { get; init; } = UserDetailsChangedAction.Loaded;
        }

        /// <summary>
        /// Loaded is the only action.
        /// </summary>
        public enum UserDetailsChangedAction
        {
            Loaded
        }

        /// <summary>
        /// Shape of the login answer: the token and the member's details.
        /// </summary>
        class LoginResponse
        {
            public string AccessToken { get; set; }

            public UserData Member { get; set; }
        }
    }
}
