using System.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Models.DTO.PFX.MobileService.PaymentSession;

namespace LORVINOR.Core
{
    /// <summary>
    /// What the web join flow keeps while the app runs.
    /// </summary>
    public static class StaticRepository
    {
        /// <summary>
        /// The cache key of the checkout started with the member site.
        /// </summary>
        public const string PaymentSession = nameof(PaymentSession);

        /// <summary>
        /// The member's id at the member site, once known there.
        /// </summary>
        public static string MagentaUserStored { get; set; }

        public static MigrationStep MigrationStep { get; set; }

        /// <summary>
        /// The referral code the member applied in the app.
        /// </summary>
        public static string AppliedReferralCode { get; set; }
    }

    /// <summary>
    /// How far a member who moves to the member site's checkout got.
    /// </summary>
    public enum MigrationStep
    {
        None,
        AwaitingPaymentSessionInitiated
    }

    /// <summary>
    /// The member site's customer API, through the member backend.
    /// </summary>
    public static class CustomerApiService
    {
        static ApiClient Api => IPFApp.Current.Services.GetRequiredService<ApiClient>();

        /// <summary>
        /// The member as the member site knows them, with their cart.
        /// </summary>
        public static async Task<CustomerApiResponse<BffUser>> GetBffUserByUuid(string uuid) =>
            new(await Api.GetAsync<BffUser>($"customers/{Uri.EscapeDataString(uuid ?? string.Empty)}"));

        /// <summary>
        /// Starts the member's checkout with the member site.
        /// </summary>
        public static async Task<CustomerApiResponse<PaymentSession>> InitiateCheckout(string uuid) =>
            new(await Api.PostAsync<PaymentSession>($"customers/{Uri.EscapeDataString(uuid ?? string.Empty)}/checkout", new { }));
    }

    public class CustomerApiResponse<T>(PFXResponse<T> response)
    {
        public bool IsSuccessful => response.HasValue;

        public T ResponseResult => response.Response;
    }

    public class BffUser
    {
        public string Uuid { get; set; }

        public CartDetails CartDetails { get; set; }
    }

    public class CartDetails
    {
        public string CartPromoCode { get; set; }
    }

    /// <summary>
    /// The addresses of the member site's scripts.
    /// </summary>
    public static class UrlConstant
    {
        /// <summary>
        /// The member site, at the backend the app talks to.
        /// </summary>
        public static string MyTalvoZoWeb => IPFApp.Current.Services.GetRequiredService<IConfiguration>()["ApiServerBaseUri"].TrimEnd('/');

        public static string TableauJsLib => $"{MyTalvoZoWeb}/js/tableau.min.js";
    }

    public static class PromoCodeUtility
    {
        /// <summary>
        /// The promo code a join address carries in its query; none for anything else.
        /// </summary>
        public static string GetPromoCode(string joinUrl, bool isInClubAssistanceJoin) =>
            Uri.TryCreate(joinUrl, UriKind.Absolute, out var uri) ? HttpUtility.ParseQueryString(uri.Query)[MagentaConstant.PromoCode] : null;
    }
}
