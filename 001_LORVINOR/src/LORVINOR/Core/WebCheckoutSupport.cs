using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Core
{
    /// <summary>
    /// What happened to a link of the web join flow.
    /// </summary>
    public enum AnalyticsLinkAction
    {
        Accessed,
        Success
    }

    /// <summary>
    /// The member site's web join flow.
    /// </summary>
    public static class MagentaConstant
    {
        /// <summary>
        /// The join page of the member site, at the backend the app talks to.
        /// </summary>
        public static string JoinUrl => new Uri(new Uri(IPFApp.Current.Services.GetRequiredService<IConfiguration>()["ApiServerBaseUri"]), "join").ToString();

        /// <summary>
        /// The name of a promo code, in the app's preferences and in a join address's query.
        /// </summary>
        public const string PromoCode = "promoCode";

        /// <summary>
        /// The campaign parameters, kept in the app's preferences, that the join flow passes on to the site.
        /// </summary>
        public static readonly string[] ExtraParams = ["utm_source", "utm_medium", "utm_campaign"];
    }
}
