namespace LORVINOR.Models.DTO.PFX.MobileService.StripeDirect
{
    /// <summary>
    /// The addresses of the Stripe sign-in that the web join flow passes through.
    /// </summary>
    public class StripeOAuthConfig
    {
        public string SignInPageUrl { get; set; }
        public string StripeConnectUrl { get; set; }
    }
}
