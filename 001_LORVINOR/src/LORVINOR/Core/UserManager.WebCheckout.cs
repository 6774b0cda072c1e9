using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// Set when the member's data changed on the member site, so the join flow starts over.
        /// </summary>
        bool RefreshUserData { get; set; }

        /// <summary>
        /// Reloads the member's details from the backend and hands the outcome to the callback.
        /// </summary>
        Task ForceRefreshBffUserBasicDetails(Action<RefreshResult> onRefreshed = null);

        /// <summary>
        /// Whether the address names a scheme other than the web's, which this app does not open.
        /// </summary>
        Task<bool> CheckIfUrlSchemeRequiresForceUpdate(string url);

        /// <summary>
        /// Whether the member site's beta web checkout is used (the app's setting).
        /// </summary>
        bool IsBetaWebCheckout { get; }
    }

    /// <summary>
    /// The outcome of reloading the member's details.
    /// </summary>
    public record RefreshResult(bool Success);

    public partial class UserManager
    {
        public bool RefreshUserData { get; set; }

        public bool IsBetaWebCheckout => IPFApp.Current.Services.GetRequiredService<IConfiguration>().GetValue<bool>(nameof(IsBetaWebCheckout));

        public async Task ForceRefreshBffUserBasicDetails(Action<RefreshResult> onRefreshed = null)
        {
            var response = await _api.GetAsync<UserData>("auth/me");
            if (response.HasValue)
                CurrentUserDetails = response.Response;
            RefreshUserData = false;
            onRefreshed?.Invoke(new RefreshResult(response.HasValue));
        }

        public Task<bool> CheckIfUrlSchemeRequiresForceUpdate(string url) =>
            Task.FromResult(Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Scheme is not ("http" or "https" or "about"));
    }

    public partial class User
    {
        /// <summary>
        /// The member's devices signed up with the member site.
        /// </summary>
        public List<HardwareDetails> Hardware_Details { get; set; }

        /// <summary>
        /// The member's id, by which the member site knows them.
        /// </summary>
        public string UUID => Id;
    }

    public class HardwareDetails
    {
        public bool? IsUserSignedUp { get; set; }
    }
}
